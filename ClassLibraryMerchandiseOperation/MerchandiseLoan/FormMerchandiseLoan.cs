/*
 * Empty dockable window that sets only its Name and its 商品借出/还入 caption.
 */
namespace ClassLibraryMerchandiseOperation.MerchandiseLoan
{
    public class FormMerchandiseLoan : WinFormsUI.Docking.DockContent
    {
        public FormMerchandiseLoan()
        {
            this.Name = "FormMerchandiseLoan";
            this.Text = "商品借出/还入";
        }
    }
}
