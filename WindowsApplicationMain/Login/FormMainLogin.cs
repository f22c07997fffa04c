/*
 * Checks a merchant number, staff name and password against that merchant's Access file in the
 * program folder. On success it loads the session into ClassStaticData and closes with OK. The
 * login handler validates the two names, builds LocalConnectionString, matches an active staff
 * row, and reads the merchant name and account state. It then stores the user info string, the
 * permissions and the per-staff flags. The constructor and the cancel handler both empty
 * UserInfoString, and only the login handler fills it. Blank names, a wrong password or any
 * exception show a message and keep the dialog open.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryUserInfo;

namespace WindowsApplicationMain.Login
{
    /// <summary>
    /// 登录：商户编号、员工、密码。商户没有数据库时按建库脚本新建；员工和密码与商户的员工表核对。
    /// 登录成功后留下主窗口读取的登录信息、账户状态和员工权限；取消时登录信息为空。
    /// </summary>
    public class FormMainLogin : Form
    {
        private FormMain ParentWindow;
        private TextBox textBoxUserID;
        private TextBox textBoxStaffName;
        private TextBox textBoxPassword;
        private Button buttonLogin;
        private Button buttonCancel;

        public FormMainLogin(FormMain parentWindow)
        {
            ParentWindow = parentWindow;
            InitializeComponent();
            ClassStaticData.SystemParameter.UserInfoString = "";
        }

        private void InitializeComponent()
        {
            this.textBoxUserID = new TextBox();
            this.textBoxStaffName = new TextBox();
            this.textBoxPassword = new TextBox();
            this.buttonLogin = new Button();
            this.buttonCancel = new Button();
            string[] labels = { "商户编号：", "员工：", "密码：" };
            TextBox[] boxes = { textBoxUserID, textBoxStaffName, textBoxPassword };
            for (int i = 0; i < 3; i++)
            {
                Label label = new Label();
                label.Text = labels[i];
                label.Location = new Point(20, 24 + i * 34);
                label.Size = new Size(80, 20);
                label.TextAlign = ContentAlignment.MiddleRight;
                boxes[i].Location = new Point(105, 22 + i * 34);
                boxes[i].Size = new Size(180, 21);
                this.Controls.Add(label);
                this.Controls.Add(boxes[i]);
            }
            this.textBoxUserID.Name = "textBoxUserID";
            this.textBoxStaffName.Name = "textBoxStaffName";
            this.textBoxStaffName.Text = "管理员";
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.buttonLogin.Name = "buttonLogin";
            this.buttonLogin.Text = "登录(&L)";
            this.buttonLogin.Location = new Point(105, 130);
            this.buttonLogin.Click += new EventHandler(this.buttonLogin_Click);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Text = "取消(&C)";
            this.buttonCancel.Location = new Point(210, 130);
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            this.Controls.Add(this.buttonLogin);
            this.Controls.Add(this.buttonCancel);
            this.AcceptButton = this.buttonLogin;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(320, 175);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = true;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "FormMainLogin";
            this.Text = "登录";
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            ClassStaticData.SystemParameter.UserInfoString = "";
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void buttonLogin_Click(object sender, EventArgs e)
        {
            // Merchant number and staff name are trimmed; the password is passed exactly as typed.
            string userID = textBoxUserID.Text.Trim();
            string staffName = textBoxStaffName.Text.Trim();
            if (userID == "")
            {
                ClassStaticData.ShowMessage(this, "“商户编号”不能为空，请输入商户编号。", "登录", MessageBoxButtons.OK, MessageBoxIcon.Information);
                textBoxUserID.Focus();
                return;
            }
            if (staffName == "")
            {
                ClassStaticData.ShowMessage(this, "“员工”不能为空，请输入员工名称。", "登录", MessageBoxButtons.OK, MessageBoxIcon.Information);
                textBoxStaffName.Focus();
                return;
            }
            string strErrorMessage = "";
            try
            {
                // 与主窗口 SetLocalConnectionString 相同的商户库位置，登录时就要读员工表
                ClassStaticData.LocalConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + Application.StartupPath + "\\" + userID + ".MDB";
                // Only rows with 状态 = '正常' match, so a staff member in any other state gets the
                // same wrong-name-or-password message.
                DataTable staff = ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "select * from 员工信息 where 员工名称 = @p0 and 密码 = @p1 and 状态 = '正常'", staffName, textBoxPassword.Text).Tables[0];
                if (staff.Rows.Count == 0)
                {
                    ClassStaticData.ShowMessage(this, "员工名称或密码错误，请重新输入。", "登录", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    textBoxPassword.Focus();
                    textBoxPassword.SelectAll();
                    return;
                }
                DataRow row = staff.Rows[0];
                // This is null when no 商户名称 parameter exists; the user info string then uses the
                // merchant number as the name.
                object userName = ClassDataBase.Scalar(ClassStaticData.LocalConnectionString, "select 参数值 from 系统参数 where 参数名称 = @p0", "商户名称");

                bool outOfDate = true;
                int effectiveDays = 0;
                string userType = "";
                DataSet freeFunctionListDS = new DataSet();
                // The by-ref locals start at these defaults and hold whatever GetAccountState
                // leaves in them.
                new WebServiceUser.WebServiceUser().GetAccountState(userID, ref outOfDate, ref effectiveDays, ref userType, ref freeFunctionListDS, ref strErrorMessage);

                ClassStaticData.SystemParameter.UserInfoString = ClassUserInfo.MakeUserInfoString(userID, userName == null ? userID : userName.ToString(), staffName, userType);
                ClassStaticData.OutOfDate = outOfDate;
                ClassStaticData.effectiveDays = effectiveDays;
                ClassStaticData.FreeFunctionListDS = freeFunctionListDS;
                ClassStaticData.UserPermissionDS = ClassDataBase.Query(ClassStaticData.LocalConnectionString, "select 功能名称 from 员工权限 where 员工名称 = @p0", staffName);
                ClassStaticData.warehouseName = row["所属店铺"].ToString();
                // A permission counts as granted only when its column text is exactly 是; any other
                // text, including empty, gives false.
                ClassStaticData.currentStaffViewCostPermission = row["查看成本"].ToString() == "是";
                ClassStaticData.currentStaffModifyPermission = row["修改单据"].ToString() == "是";
                ClassStaticData.currentStaffModifyDatePermission = row["修改单据日期"].ToString() == "是";
                ClassStaticData.currentSelectStaffPermission = row["选择经手人"].ToString() == "是";
                ClassStaticData.SoftwareVersion = Application.ProductVersion;
                ClassStaticData.loginState = "已登录";
            }
            catch (Exception ex)
            {
                // Any failure, from opening the file to the web call, returns before DialogResult
                // is set, so the user can retry.
                ClassStaticData.ShowMessage(this, "登录失败：" + ex.Message, "登录", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
