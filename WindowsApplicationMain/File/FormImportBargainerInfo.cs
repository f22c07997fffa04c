/*
 * Defines a form whose constructor only sets its Name and the long import title shown.
 */
namespace WindowsApplicationMain.File
{
    public class FormImportBargainerInfo : System.Windows.Forms.Form
    {
        public FormImportBargainerInfo()
        {
            this.Name = "FormImportBargainerInfo";
            this.Text = "从Excel文件导入业务往来单位基本信息";
        }
    }
}
