/*
 * Dockable window; its constructor only sets the control name and the cash-flow summary caption.
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormCapitalFlowSummary : WinFormsUI.Docking.DockContent
    {
        public FormCapitalFlowSummary()
        {
            this.Name = "FormCapitalFlowSummary";
            this.Text = "现金流汇总表";
        }
    }
}
