/*
 * Holds the four fields of a '|'-joined login string and converts between that string and the
 * fields. MakeUserInfoString joins the values in a fixed order, and SetUserInfo splits them back
 * in the same order; the string constructor calls SetUserInfo. A value that itself contains '|'
 * shifts each later field.
 */
namespace ClassLibraryUserInfo
{
    /// <summary>
    /// 登录信息串：商户编号|商户名称|员工名称|用户类型。
    /// </summary>
    public class ClassUserInfo
    {
        public string UserID = "";
        public string UserName = "";
        public string StaffName = "";
        public string UserType = "";

        public ClassUserInfo()
        {
        }

        public ClassUserInfo(string userInfoString)
        {
            SetUserInfo(userInfoString);
        }

        public static string MakeUserInfoString(string userID, string userName, string staffName, string userType)
        {
            return userID + "|" + userName + "|" + staffName + "|" + userType;
        }

        public void SetUserInfo(string userInfoString)
        {
            // A null string is treated as empty and yields one empty part, so all four fields
            // become "". Parts past the fourth are dropped. Example: "A|B" gives UserID A and
            // UserName B, and leaves StaffName and UserType empty.
            string[] parts = (userInfoString ?? "").Split('|');
            UserID = parts[0];
            UserName = parts.Length > 1 ? parts[1] : "";
            StaffName = parts.Length > 2 ? parts[2] : "";
            UserType = parts.Length > 3 ? parts[3] : "";
        }
    }
}
