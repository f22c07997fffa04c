/*
 * Dockable window; the constructor only sets its control name and stocktaking detail caption.
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormPALDetail : WinFormsUI.Docking.DockContent
    {
        public FormPALDetail()
        {
            this.Name = "FormPALDetail";
            this.Text = "盘点明细表";
        }
    }
}
