/*
 * Dockable window whose constructor only sets its Name and the sales discount detail report
 * caption.
 */
namespace ClassLibraryReport.Report.LYZReport.WinForm
{
    public class FormSaleDiscountDetailPrint : WinFormsUI.Docking.DockContent
    {
        public FormSaleDiscountDetailPrint()
        {
            this.Name = "FormSaleDiscountDetailPrint";
            this.Text = "销售商品折扣明细表";
        }
    }
}
