/*
 * Dockable window whose constructor only sets its Name and the product-category sales summary
 * caption.
 */
namespace ClassLibraryReport.Report.BELDATIXReport.WinForm
{
    public class FormSaleTypePrint : WinFormsUI.Docking.DockContent
    {
        public FormSaleTypePrint()
        {
            this.Name = "FormSaleTypePrint";
            this.Text = "商品类别销售汇总表";
        }
    }
}
