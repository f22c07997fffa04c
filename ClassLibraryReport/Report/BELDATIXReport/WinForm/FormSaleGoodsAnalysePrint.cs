/*
 * Dockable window whose constructor only sets its Name and the product sales analysis report
 * caption.
 */
namespace ClassLibraryReport.Report.BELDATIXReport.WinForm
{
    public class FormSaleGoodsAnalysePrint : WinFormsUI.Docking.DockContent
    {
        public FormSaleGoodsAnalysePrint()
        {
            this.Name = "FormSaleGoodsAnalysePrint";
            this.Text = "商品销售分析表";
        }
    }
}
