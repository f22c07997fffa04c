/*
 * Dockable report window whose constructor only sets its Name to the class name and its caption to
 * POS营业日报汇总表 (POS daily business summary).
 */
namespace ClassLibraryReport.Report.WZXReport.WinForm
{
    public class FormPOSDayBusinessSummary : WinFormsUI.Docking.DockContent
    {
        public FormPOSDayBusinessSummary()
        {
            this.Name = "FormPOSDayBusinessSummary";
            this.Text = "POS营业日报汇总表";
        }
    }
}
