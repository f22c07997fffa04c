// Stand-in for the maker's online user service (the SOAP proxy WindowsApplicationMain.WebServiceUser.WebServiceUser):
// sign-in account state, saved server parameters and logout. There is no server here: it keeps nothing but the
// logouts it was told of (in memory, for this run) and answers the account state like a licence server that
// refuses (out of date, 0 days left, an unpaid user type, no free functions), so every paid function stays marked
// and disabled.
using System.Collections.Generic;
using System.Data;

namespace WindowsApplicationMain.WebServiceUser
{
    public class WebServiceUser
    {
        public string Url = "http://localhost/WebServiceUser.asmx";

        // The user info of each logout, in order
        public static readonly List<string> Logouts = new List<string>();

        public bool GetAccountState(string userInfoString, ref bool outOfDate, ref int effectiveDays, ref string userType, ref DataSet freeFunctionListDS, ref string message)
        {
            outOfDate = true;
            effectiveDays = 0;
            userType = "免费用户";
            freeFunctionListDS = new DataSet();
            DataTable table = freeFunctionListDS.Tables.Add("免费功能");
            table.Columns.Add("功能名称");
            table.Columns.Add("是否有效");
            message = "账户未交费";
            return true;
        }

        public bool SaveSystemParameter(string userInfoString, string name, string value, ref string message)
        {
            message = "在线服务不可用";
            return false;
        }

        public bool UserLogout(string userInfoString, string softwareVersion, string localHostIP, ref string message)
        {
            Logouts.Add(userInfoString);
            message = "";
            return true;
        }
    }
}
