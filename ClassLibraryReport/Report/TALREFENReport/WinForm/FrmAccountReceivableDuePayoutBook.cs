/*
 * Dockable report window; the constructor only sets its Name to the class name and its caption to
 * 应收应付对账单 (receivable and payable statement of account).
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FrmAccountReceivableDuePayoutBook : WinFormsUI.Docking.DockContent
    {
        public FrmAccountReceivableDuePayoutBook()
        {
            this.Name = "FrmAccountReceivableDuePayoutBook";
            this.Text = "应收应付对账单";
        }
    }
}
