/*
 * Dockable window whose constructor only sets its Name and the product-category purchase summary
 * caption.
 */
namespace ClassLibraryReport.Report.BELDATIXReport.WinForm
{
    public class FormGoodsTypePrint : WinFormsUI.Docking.DockContent
    {
        public FormGoodsTypePrint()
        {
            this.Name = "FormGoodsTypePrint";
            this.Text = "商品类别进货汇总表";
        }
    }
}
