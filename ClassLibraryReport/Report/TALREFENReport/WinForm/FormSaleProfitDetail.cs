/*
 * Dockable window; its constructor only sets the control name and the sales gross-profit detail
 * caption.
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormSaleProfitDetail : WinFormsUI.Docking.DockContent
    {
        public FormSaleProfitDetail()
        {
            this.Name = "FormSaleProfitDetail";
            this.Text = "销售毛利明细表";
        }
    }
}
