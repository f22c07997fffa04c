/*
 * Dockable window with no content; the constructor only assigns its control name and stock-ledger
 * detail title.
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormMerchandiseStorageDetail : WinFormsUI.Docking.DockContent
    {
        public FormMerchandiseStorageDetail()
        {
            this.Name = "FormMerchandiseStorageDetail";
            this.Text = "库存账明细表";
        }
    }
}
