/*
 * Empty dockable window that sets only its Name and its 查看商品还入单 caption.
 */
namespace ClassLibraryMerchandiseOperation.MerchandiseLoanReturn
{
    public class FormMerchandiseLoanReturn : WinFormsUI.Docking.DockContent
    {
        public FormMerchandiseLoanReturn()
        {
            this.Name = "FormMerchandiseLoanReturn";
            this.Text = "查看商品还入单";
        }
    }
}
