/*
 * Defines a form whose constructor only sets its Name and the title 还原数据.
 */
namespace WindowsApplicationMain.File
{
    public class FormRestoreCenter : System.Windows.Forms.Form
    {
        public FormRestoreCenter(FormMain parentWindow)
        {
            this.Name = "FormRestoreCenter";
            this.Text = "还原数据";
        }
    }
}
