/*
 * Dockable form captioned 借入资金; its constructor sets only its name and caption.
 */
namespace ClassLibraryMoneyOperation.BorrowMoney
{
    public class FormBorrowMoney : WinFormsUI.Docking.DockContent
    {
        public FormBorrowMoney()
        {
            this.Name = "FormBorrowMoney";
            this.Text = "借入资金";
        }
    }
}
