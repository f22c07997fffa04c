/*
 * Defines a form whose constructor only sets its Name and the title 备份数据.
 */
namespace WindowsApplicationMain.File
{
    public class FormBackupCenter : System.Windows.Forms.Form
    {
        public FormBackupCenter(FormMain parentWindow)
        {
            this.Name = "FormBackupCenter";
            this.Text = "备份数据";
        }
    }
}
