/*
 * Dockable window; its constructor only sets the control name and the annual sales report caption.
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormSaleYearSummary : WinFormsUI.Docking.DockContent
    {
        public FormSaleYearSummary()
        {
            this.Name = "FormSaleYearSummary";
            this.Text = "销售年报表";
        }
    }
}
