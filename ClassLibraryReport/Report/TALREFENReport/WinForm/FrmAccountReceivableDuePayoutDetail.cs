/*
 * Dockable report window; the constructor only sets its Name to the class name and its caption to
 * 应收应付明细表 (receivable and payable detail).
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FrmAccountReceivableDuePayoutDetail : WinFormsUI.Docking.DockContent
    {
        public FrmAccountReceivableDuePayoutDetail()
        {
            this.Name = "FrmAccountReceivableDuePayoutDetail";
            this.Text = "应收应付明细表";
        }
    }
}
