/*
 * Dockable report window; the constructor only sets Name to the class name and the caption to
 * 领用汇总表 (requisition summary).
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormUsageSummary : WinFormsUI.Docking.DockContent
    {
        public FormUsageSummary()
        {
            this.Name = "FormUsageSummary";
            this.Text = "领用汇总表";
        }
    }
}
