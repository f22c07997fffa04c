/*
 * Defines a form whose constructor only sets its Name and the title 关于生财宝.
 */
namespace WindowsApplicationMain
{
    public class FormAbout : System.Windows.Forms.Form
    {
        public FormAbout()
        {
            this.Name = "FormAbout";
            this.Text = "关于生财宝";
        }
    }
}
