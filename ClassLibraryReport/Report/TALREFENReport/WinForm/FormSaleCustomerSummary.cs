/*
 * Dockable window; its constructor only sets the control name and the customer sales summary
 * caption.
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormSaleCustomerSummary : WinFormsUI.Docking.DockContent
    {
        public FormSaleCustomerSummary()
        {
            this.Name = "FormSaleCustomerSummary";
            this.Text = "客户销售汇总表";
        }
    }
}
