/*
 * Empty dockable window that sets only its Name and its 查看商品还出单 caption.
 */
namespace ClassLibraryMerchandiseOperation.MerchandiseBorrowReturn
{
    public class FormMerchandiseBorrowReturn : WinFormsUI.Docking.DockContent
    {
        public FormMerchandiseBorrowReturn()
        {
            this.Name = "FormMerchandiseBorrowReturn";
            this.Text = "查看商品还出单";
        }
    }
}
