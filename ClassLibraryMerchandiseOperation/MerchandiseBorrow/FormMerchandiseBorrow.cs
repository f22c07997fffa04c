/*
 * Empty dockable window that sets only its Name and its 商品借入/还出 caption.
 */
namespace ClassLibraryMerchandiseOperation.MerchandiseBorrow
{
    public class FormMerchandiseBorrow : WinFormsUI.Docking.DockContent
    {
        public FormMerchandiseBorrow()
        {
            this.Name = "FormMerchandiseBorrow";
            this.Text = "商品借入/还出";
        }
    }
}
