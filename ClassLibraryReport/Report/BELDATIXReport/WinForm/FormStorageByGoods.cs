/*
 * Dockable window whose constructor only sets its Name and the product stock distribution caption.
 */
namespace ClassLibraryReport.Report.BELDATIXReport.WinForm
{
    public class FormStorageByGoods : WinFormsUI.Docking.DockContent
    {
        public FormStorageByGoods()
        {
            this.Name = "FormStorageByGoods";
            this.Text = "商品库存分布";
        }
    }
}
