/*
 * Dockable window; its constructor only sets the control name and the stock-transfer summary
 * caption.
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormRedeploySummary : WinFormsUI.Docking.DockContent
    {
        public FormRedeploySummary()
        {
            this.Name = "FormRedeploySummary";
            this.Text = "调拨汇总表";
        }
    }
}
