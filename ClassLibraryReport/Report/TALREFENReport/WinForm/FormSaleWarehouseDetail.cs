/*
 * Dockable window with no content; the constructor only assigns its control name and
 * shop/warehouse sales detail title.
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormSaleWarehouseDetail : WinFormsUI.Docking.DockContent
    {
        public FormSaleWarehouseDetail()
        {
            this.Name = "FormSaleWarehouseDetail";
            this.Text = "店铺/仓库销售明细表";
        }
    }
}
