/*
 * Dockable form captioned 免除 未付进货款; its constructor sets only name and caption.
 */
namespace ClassLibraryMoneyOperation.DuePayout
{
    public class FormBadDuePayout : WinFormsUI.Docking.DockContent
    {
        public FormBadDuePayout()
        {
            this.Name = "FormBadDuePayout";
            this.Text = "免除 未付进货款";
        }
    }
}
