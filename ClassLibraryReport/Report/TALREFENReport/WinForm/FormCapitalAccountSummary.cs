/*
 * Dockable window with no content; the constructor only assigns its control name and
 * capital-account summary title.
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormCapitalAccountSummary : WinFormsUI.Docking.DockContent
    {
        public FormCapitalAccountSummary()
        {
            this.Name = "FormCapitalAccountSummary";
            this.Text = "资金账户汇总表";
        }
    }
}
