/*
 * Dockable form captioned 未付货款明细账; its constructor sets only name and caption.
 */
namespace ClassLibraryMoneyOperation.DuePayout
{
    public class FormDuePayoutBook : WinFormsUI.Docking.DockContent
    {
        public FormDuePayoutBook()
        {
            this.Name = "FormDuePayoutBook";
            this.Text = "未付货款明细账";
        }
    }
}
