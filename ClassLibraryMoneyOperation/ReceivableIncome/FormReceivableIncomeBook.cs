/*
 * Dockable form captioned 未收货款明细账; its constructor sets only its name and caption.
 */
namespace ClassLibraryMoneyOperation.ReceivableIncome
{
    public class FormReceivableIncomeBook : WinFormsUI.Docking.DockContent
    {
        public FormReceivableIncomeBook()
        {
            this.Name = "FormReceivableIncomeBook";
            this.Text = "未收货款明细账";
        }
    }
}
