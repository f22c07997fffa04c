/*
 * Dockable form captioned 付 一般付款; its constructor sets only name and caption.
 */
namespace ClassLibraryMoneyOperation.OtherPayout
{
    public class FormOtherPayout : WinFormsUI.Docking.DockContent
    {
        public FormOtherPayout()
        {
            this.Name = "FormOtherPayout";
            this.Text = "付 一般付款";
        }
    }
}
