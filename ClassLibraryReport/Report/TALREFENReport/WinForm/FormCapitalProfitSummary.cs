/*
 * Dockable window; its constructor only sets the control name and the net-profit summary caption.
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormCapitalProfitSummary : WinFormsUI.Docking.DockContent
    {
        public FormCapitalProfitSummary()
        {
            this.Name = "FormCapitalProfitSummary";
            this.Text = "净利润汇总表";
        }
    }
}
