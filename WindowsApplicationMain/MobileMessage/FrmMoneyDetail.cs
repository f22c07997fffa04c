/*
 * Dockable window captioned for the SMS fee statement; only name and caption are set.
 */
namespace WindowsApplicationMain.MobileMessage
{
    public class FrmMoneyDetail : WinFormsUI.Docking.DockContent
    {
        public FrmMoneyDetail()
        {
            this.Name = "FrmMoneyDetail";
            this.Text = "短信费用对账单";
        }
    }
}
