/*
 * Dockable window; its constructor only sets the control name and the customer sales detail
 * caption.
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormSaleCustomerDetail : WinFormsUI.Docking.DockContent
    {
        public FormSaleCustomerDetail()
        {
            this.Name = "FormSaleCustomerDetail";
            this.Text = "客户销售明细表";
        }
    }
}
