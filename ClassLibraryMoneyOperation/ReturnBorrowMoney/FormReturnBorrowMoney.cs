/*
 * Dockable form captioned 还出资金; its constructor sets only its name and caption, nothing else.
 */
namespace ClassLibraryMoneyOperation.ReturnBorrowMoney
{
    public class FormReturnBorrowMoney : WinFormsUI.Docking.DockContent
    {
        public FormReturnBorrowMoney()
        {
            this.Name = "FormReturnBorrowMoney";
            this.Text = "还出资金";
        }
    }
}
