/*
 * Dockable report window whose constructor only sets its Name to the class name and its caption to
 * 应付款汇总表 (accounts payable summary).
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FrmAccountDuePayoutSummary : WinFormsUI.Docking.DockContent
    {
        public FrmAccountDuePayoutSummary()
        {
            this.Name = "FrmAccountDuePayoutSummary";
            this.Text = "应付款汇总表";
        }
    }
}
