/*
 * Dockable stock-ledger window whose constructor only sets the form name and caption.
 */
namespace ClassLibraryMerchandiseOperation.MerchandiseStorage
{
    public class FormMerchandiseStorage : WinFormsUI.Docking.DockContent
    {
        public FormMerchandiseStorage()
        {
            this.Name = "FormMerchandiseStorage";
            this.Text = "库存明细账";
        }
    }
}
