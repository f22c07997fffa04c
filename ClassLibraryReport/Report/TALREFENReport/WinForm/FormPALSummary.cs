/*
 * Dockable window; the constructor only sets its control name and stocktaking summary caption.
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormPALSummary : WinFormsUI.Docking.DockContent
    {
        public FormPALSummary()
        {
            this.Name = "FormPALSummary";
            this.Text = "盘点汇总表";
        }
    }
}
