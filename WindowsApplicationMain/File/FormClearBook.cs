/*
 * Defines a form whose constructor only sets its Name and the title 清除数据.
 */
namespace WindowsApplicationMain.File
{
    public class FormClearBook : System.Windows.Forms.Form
    {
        public FormClearBook(FormMain parentWindow)
        {
            this.Name = "FormClearBook";
            this.Text = "清除数据";
        }
    }
}
