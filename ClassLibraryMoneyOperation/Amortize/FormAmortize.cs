/*
 * Dockable form captioned 付 摊销付款; the constructor sets only name and caption.
 */
namespace ClassLibraryMoneyOperation.Amortize
{
    public class FormAmortize : WinFormsUI.Docking.DockContent
    {
        public FormAmortize()
        {
            this.Name = "FormAmortize";
            this.Text = "付 摊销付款";
        }
    }
}
