/*
 * Dockable report window whose constructor only sets its Name to the class name and its caption to
 * 供货商供货汇总表 (supplier delivery summary).
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormStockBargainerSummary : WinFormsUI.Docking.DockContent
    {
        public FormStockBargainerSummary()
        {
            this.Name = "FormStockBargainerSummary";
            this.Text = "供货商供货汇总表";
        }
    }
}
