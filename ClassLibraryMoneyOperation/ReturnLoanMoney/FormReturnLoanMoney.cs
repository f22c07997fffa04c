/*
 * Dockable form captioned 还入资金; its constructor sets only its name and caption.
 */
namespace ClassLibraryMoneyOperation.ReturnLoanMoney
{
    public class FormReturnLoanMoney : WinFormsUI.Docking.DockContent
    {
        public FormReturnLoanMoney()
        {
            this.Name = "FormReturnLoanMoney";
            this.Text = "还入资金";
        }
    }
}
