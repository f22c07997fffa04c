/*
 * Dockable report window whose constructor only sets Name to the class name and the caption to
 * 往来单位收付款明细表 (partner receipts and payments detail).
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormWLDWSFKDetail : WinFormsUI.Docking.DockContent
    {
        public FormWLDWSFKDetail()
        {
            this.Name = "FormWLDWSFKDetail";
            this.Text = "往来单位收付款明细表";
        }
    }
}
