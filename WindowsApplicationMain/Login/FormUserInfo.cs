/*
 * Plain form captioned for editing merchant registration info; only its name and title are set.
 */
namespace WindowsApplicationMain.Login
{
    public class FormUserInfo : System.Windows.Forms.Form
    {
        public FormUserInfo()
        {
            this.Name = "FormUserInfo";
            this.Text = "修改商户注册信息";
        }
    }
}
