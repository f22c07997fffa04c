/*
 * Dockable window; its constructor only sets its control name and its business-status journal
 * caption.
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormBusinessFlow : WinFormsUI.Docking.DockContent
    {
        public FormBusinessFlow()
        {
            this.Name = "FormBusinessFlow";
            this.Text = "经营状况流水账";
        }
    }
}
