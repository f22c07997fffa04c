/*
 * Dockable window with no content; the constructor only assigns its control name and
 * shop/warehouse sales summary title.
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormSaleWarehouseSummary : WinFormsUI.Docking.DockContent
    {
        public FormSaleWarehouseSummary()
        {
            this.Name = "FormSaleWarehouseSummary";
            this.Text = "店铺/仓库销售汇总表";
        }
    }
}
