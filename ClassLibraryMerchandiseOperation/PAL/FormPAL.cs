/*
 * Dockable profit-and-loss window; its constructor only sets the form name and caption.
 */
namespace ClassLibraryMerchandiseOperation.PAL
{
    public class FormPAL : WinFormsUI.Docking.DockContent
    {
        public FormPAL(string billCode, object paraObject1, object paraObject2)
        {
            this.Name = "FormPAL";
            this.Text = "报盈亏";
        }
    }
}
