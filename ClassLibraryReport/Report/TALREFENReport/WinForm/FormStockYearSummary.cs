/*
 * Dockable report window whose constructor only sets Name to the class name and the caption to
 * 进货年报表 (annual purchase report).
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormStockYearSummary : WinFormsUI.Docking.DockContent
    {
        public FormStockYearSummary()
        {
            this.Name = "FormStockYearSummary";
            this.Text = "进货年报表";
        }
    }
}
