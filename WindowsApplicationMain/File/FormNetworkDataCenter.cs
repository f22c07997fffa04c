/*
 * Defines a form whose constructor only sets its Name and the title 网络备份/还原.
 */
namespace WindowsApplicationMain.File
{
    public class FormNetworkDataCenter : System.Windows.Forms.Form
    {
        public FormNetworkDataCenter(FormMain parentWindow)
        {
            this.Name = "FormNetworkDataCenter";
            this.Text = "网络备份/还原";
        }
    }
}
