/*
 * Dockable report window whose constructor only sets Name to the class name and the caption to
 * 变幻汇总表 (transform summary).
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormTransformSummary : WinFormsUI.Docking.DockContent
    {
        public FormTransformSummary()
        {
            this.Name = "FormTransformSummary";
            this.Text = "变幻汇总表";
        }
    }
}
