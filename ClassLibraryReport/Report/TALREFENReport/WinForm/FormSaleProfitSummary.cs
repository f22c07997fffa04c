/*
 * Dockable window; its constructor only sets the control name and the sales gross-profit summary
 * caption.
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormSaleProfitSummary : WinFormsUI.Docking.DockContent
    {
        public FormSaleProfitSummary()
        {
            this.Name = "FormSaleProfitSummary";
            this.Text = "销售毛利汇总表";
        }
    }
}
