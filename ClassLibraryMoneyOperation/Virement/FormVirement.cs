/*
 * Dockable form captioned 转账; the constructor sets only name and caption.
 */
namespace ClassLibraryMoneyOperation.Virement
{
    public class FormVirement : WinFormsUI.Docking.DockContent
    {
        public FormVirement()
        {
            this.Name = "FormVirement";
            this.Text = "转账";
        }
    }
}
