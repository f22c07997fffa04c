/*
 * Declares a docking window that sets only its name and caption, with no controls.
 */
namespace ClassLibraryBaseInfo.AccountInfo
{
    public class FormMoneyAccountBook : WinFormsUI.Docking.DockContent
    {
        public FormMoneyAccountBook()
        {
            this.Name = "FormMoneyAccountBook";
            this.Text = "资金明细账";
        }
    }
}
