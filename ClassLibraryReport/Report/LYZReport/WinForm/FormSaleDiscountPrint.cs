/*
 * Dockable window whose constructor only sets its Name and the sales discount summary caption.
 */
namespace ClassLibraryReport.Report.LYZReport.WinForm
{
    public class FormSaleDiscountPrint : WinFormsUI.Docking.DockContent
    {
        public FormSaleDiscountPrint()
        {
            this.Name = "FormSaleDiscountPrint";
            this.Text = "销售商品折扣汇总表";
        }
    }
}
