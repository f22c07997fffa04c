/*
 * Dockable form captioned 资金拆借明细账; its constructor sets only name and caption.
 */
namespace ClassLibraryMoneyOperation.BLMoney
{
    public class FormMoneyBLBook : WinFormsUI.Docking.DockContent
    {
        public FormMoneyBLBook()
        {
            this.Name = "FormMoneyBLBook";
            this.Text = "资金拆借明细账";
        }
    }
}
