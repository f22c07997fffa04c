/*
 * Dockable window; its constructor only sets the control name and the unshipped sales-order report
 * caption.
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormSaleIndentReport : WinFormsUI.Docking.DockContent
    {
        public FormSaleIndentReport()
        {
            this.Name = "FormSaleIndentReport";
            this.Text = "销售订货未发表";
        }
    }
}
