/*
 * Defines a form whose constructor only sets its Name and the title 修改密码.
 */
namespace WindowsApplicationMain.File
{
    public class FormChangePassword : System.Windows.Forms.Form
    {
        public FormChangePassword()
        {
            this.Name = "FormChangePassword";
            this.Text = "修改密码";
        }
    }
}
