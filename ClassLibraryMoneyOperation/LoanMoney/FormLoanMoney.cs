/*
 * Dockable form captioned 借出资金; the constructor sets only name and caption.
 */
namespace ClassLibraryMoneyOperation.LoanMoney
{
    public class FormLoanMoney : WinFormsUI.Docking.DockContent
    {
        public FormLoanMoney()
        {
            this.Name = "FormLoanMoney";
            this.Text = "借出资金";
        }
    }
}
