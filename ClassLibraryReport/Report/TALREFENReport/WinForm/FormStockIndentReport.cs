/*
 * Dockable report window; the constructor only sets Name to the class name and the caption to
 * 进货订货未到表 (purchase orders not yet arrived).
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormStockIndentReport : WinFormsUI.Docking.DockContent
    {
        public FormStockIndentReport()
        {
            this.Name = "FormStockIndentReport";
            this.Text = "进货订货未到表";
        }
    }
}
