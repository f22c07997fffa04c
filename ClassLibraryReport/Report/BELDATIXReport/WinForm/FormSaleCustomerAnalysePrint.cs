/*
 * Dockable window whose constructor only sets its Name and the customer sales analysis report
 * caption.
 */
namespace ClassLibraryReport.Report.BELDATIXReport.WinForm
{
    public class FormSaleCustomerAnalysePrint : WinFormsUI.Docking.DockContent
    {
        public FormSaleCustomerAnalysePrint()
        {
            this.Name = "FormSaleCustomerAnalysePrint";
            this.Text = "客户销售分析表";
        }
    }
}
