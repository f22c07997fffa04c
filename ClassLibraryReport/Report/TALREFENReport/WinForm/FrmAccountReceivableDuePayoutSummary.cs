/*
 * Dockable report window; the constructor only sets its Name to the class name and its caption to
 * 应收应付汇总表 (receivable and payable summary).
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FrmAccountReceivableDuePayoutSummary : WinFormsUI.Docking.DockContent
    {
        public FrmAccountReceivableDuePayoutSummary()
        {
            this.Name = "FrmAccountReceivableDuePayoutSummary";
            this.Text = "应收应付汇总表";
        }
    }
}
