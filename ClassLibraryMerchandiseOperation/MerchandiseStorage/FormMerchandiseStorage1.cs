/*
 * Dockable stock window; its constructor only assigns the form name and caption.
 */
namespace ClassLibraryMerchandiseOperation.MerchandiseStorage
{
    public class FormMerchandiseStorage1 : WinFormsUI.Docking.DockContent
    {
        public FormMerchandiseStorage1()
        {
            this.Name = "FormMerchandiseStorage1";
            this.Text = "库存";
        }
    }
}
