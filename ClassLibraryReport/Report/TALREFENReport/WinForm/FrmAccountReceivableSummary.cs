/*
 * Dockable report window whose constructor only sets its Name to the class name and its caption to
 * 应收款汇总表 (accounts receivable summary).
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FrmAccountReceivableSummary : WinFormsUI.Docking.DockContent
    {
        public FrmAccountReceivableSummary()
        {
            this.Name = "FrmAccountReceivableSummary";
            this.Text = "应收款汇总表";
        }
    }
}
