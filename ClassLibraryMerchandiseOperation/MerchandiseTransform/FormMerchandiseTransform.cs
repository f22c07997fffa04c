/*
 * Dockable window whose constructor only sets its form name and caption.
 */
namespace ClassLibraryMerchandiseOperation.MerchandiseTransform
{
    public class FormMerchandiseTransform : WinFormsUI.Docking.DockContent
    {
        public FormMerchandiseTransform()
        {
            this.Name = "FormMerchandiseTransform";
            this.Text = "变幻";
        }
    }
}
