/*
 * Dockable form captioned 付 未付进货款; the constructor sets only name and caption.
 */
namespace ClassLibraryMoneyOperation.DuePayout
{
    public class FormDuePayout : WinFormsUI.Docking.DockContent
    {
        public FormDuePayout()
        {
            this.Name = "FormDuePayout";
            this.Text = "付 未付进货款";
        }
    }
}
