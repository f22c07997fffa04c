/*
 * Dockable window for viewing by item; its constructor only sets the form name and caption.
 */
namespace ClassLibraryMerchandiseOperation.MerchandiseStorage
{
    public class FormMerchandiseBLBalanceList2 : WinFormsUI.Docking.DockContent
    {
        public FormMerchandiseBLBalanceList2(string merchandiseID)
        {
            this.Name = "FormMerchandiseBLBalanceList2";
            this.Text = "根据商品查看";
        }
    }
}
