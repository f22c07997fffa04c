/*
 * Defines a form whose constructor only sets its Name and the title 还原用户数据.
 */
namespace WindowsApplicationMain.File
{
    public class FormRestoreUserData : System.Windows.Forms.Form
    {
        public FormRestoreUserData(FormMain parentWindow)
        {
            this.Name = "FormRestoreUserData";
            this.Text = "还原用户数据";
        }
    }
}
