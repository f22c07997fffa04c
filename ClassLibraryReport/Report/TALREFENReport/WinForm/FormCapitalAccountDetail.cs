/*
 * Dockable window with no content; the constructor only assigns its control name and
 * capital-account detail title.
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormCapitalAccountDetail : WinFormsUI.Docking.DockContent
    {
        public FormCapitalAccountDetail()
        {
            this.Name = "FormCapitalAccountDetail";
            this.Text = "资金账户明细表";
        }
    }
}
