/*
 * Dockable window for viewing by trading partner; its constructor only sets the form name and
 * caption.
 */
namespace ClassLibraryMerchandiseOperation.MerchandiseStorage
{
    public class FormMerchandiseBLBalanceList : WinFormsUI.Docking.DockContent
    {
        public FormMerchandiseBLBalanceList(string bargainerName)
        {
            this.Name = "FormMerchandiseBLBalanceList";
            this.Text = "根据往来单位查看";
        }
    }
}
