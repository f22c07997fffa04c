/*
 * Defines a form whose constructor only sets its Name and the title 导入演示数据.
 */
namespace WindowsApplicationMain.File
{
    public class FormImportDemoData : System.Windows.Forms.Form
    {
        public FormImportDemoData(FormMain parentWindow)
        {
            this.Name = "FormImportDemoData";
            this.Text = "导入演示数据";
        }
    }
}
