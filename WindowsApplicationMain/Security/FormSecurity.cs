/*
 * Modal re-authentication dialog: the user types the current staff member's password and gets
 * DialogResult.OK only when the merchant's staff table holds a row with that name and password.
 * The staff name comes from the user info string stored at login, and the query uses the
 * connection string set there, so the dialog depends on a completed login.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryUserInfo;

namespace WindowsApplicationMain.Security
{
    /// <summary>
    /// 安全验证：再次输入当前员工的密码，与员工表相符时返回 OK。
    /// </summary>
    public class FormSecurity : Form
    {
        private TextBox textBoxPassword;
        private Button buttonOK;
        private Button buttonCancel;

        public FormSecurity()
        {
            Label label = new Label();
            label.Text = "请输入当前员工的密码：";
            label.Location = new Point(20, 20);
            label.Size = new Size(260, 20);
            this.textBoxPassword = new TextBox();
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Location = new Point(20, 45);
            this.textBoxPassword.Size = new Size(260, 21);
            this.buttonOK = new Button();
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Text = "确定(&O)";
            this.buttonOK.Location = new Point(110, 80);
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel = new Button();
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Text = "取消(&C)";
            this.buttonCancel.Location = new Point(205, 80);
            // Cancel needs no handler: a button with DialogResult.Cancel closes a modal dialog
            // with that result, and Esc triggers it.
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { label, this.textBoxPassword, this.buttonOK, this.buttonCancel });
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(300, 120);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FormSecurity";
            this.Text = "安全验证";
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Parses the current staff name out of the shared user info string; the name is
            // trimmed before matching, while the password is not.
            ClassUserInfo userInfo = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
            object found = ClassDataBase.Scalar(ClassStaticData.LocalConnectionString,
                "select count(*) from 员工信息 where 员工名称 = @p0 and 密码 = @p1", userInfo.StaffName.Trim(), textBoxPassword.Text);
            // count(*) gives the number of matching rows; zero means a mismatch, and the dialog
            // stays open with the text selected for retyping.
            if (Convert.ToInt32(found) == 0)
            {
                ClassStaticData.ShowMessage(this, "密码错误，请重新输入。", "安全验证", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBoxPassword.SelectAll();
                textBoxPassword.Focus();
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
