/*
 * Defines a form whose constructor only sets its Name and the title 下载全部数据.
 */
namespace WindowsApplicationMain.File
{
    public class FormDownloadAllData : System.Windows.Forms.Form
    {
        public FormDownloadAllData()
        {
            this.Name = "FormDownloadAllData";
            this.Text = "下载全部数据";
        }
    }
}
