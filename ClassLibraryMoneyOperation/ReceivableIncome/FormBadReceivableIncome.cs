/*
 * Dockable form captioned 免除 未收售货款; its constructor sets only its name and caption.
 */
namespace ClassLibraryMoneyOperation.ReceivableIncome
{
    public class FormBadReceivableIncome : WinFormsUI.Docking.DockContent
    {
        public FormBadReceivableIncome()
        {
            this.Name = "FormBadReceivableIncome";
            this.Text = "免除 未收售货款";
        }
    }
}
