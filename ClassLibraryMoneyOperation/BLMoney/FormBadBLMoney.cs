/*
 * Dockable form captioned 免除资金拆借债务; its constructor sets only name and caption.
 */
namespace ClassLibraryMoneyOperation.BLMoney
{
    public class FormBadBLMoney : WinFormsUI.Docking.DockContent
    {
        public FormBadBLMoney()
        {
            this.Name = "FormBadBLMoney";
            this.Text = "免除资金拆借债务";
        }
    }
}
