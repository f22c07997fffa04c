/*
 * Dockable report window; the constructor only sets its Name to the class name and its caption to
 * 店铺/仓库商品销售统计表 (shop/warehouse merchandise sales statistics).
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormWarehouseMerchandiseSaleStatics : WinFormsUI.Docking.DockContent
    {
        public FormWarehouseMerchandiseSaleStatics()
        {
            this.Name = "FormWarehouseMerchandiseSaleStatics";
            this.Text = "店铺/仓库商品销售统计表";
        }
    }
}
