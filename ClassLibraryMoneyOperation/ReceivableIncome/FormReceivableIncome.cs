/*
 * Dockable form captioned 收 未收售货款; its constructor sets only its name and caption.
 */
namespace ClassLibraryMoneyOperation.ReceivableIncome
{
    public class FormReceivableIncome : WinFormsUI.Docking.DockContent
    {
        public FormReceivableIncome()
        {
            this.Name = "FormReceivableIncome";
            this.Text = "收 未收售货款";
        }
    }
}
