/*
 * Dockable report window whose constructor only sets Name to the class name and the caption to
 * 会员赠品明细表 (member gift detail).
 */
namespace ClassLibraryReport.Report.WZXReport.WinForm
{
    public class FormMemberPresentDetail : WinFormsUI.Docking.DockContent
    {
        public FormMemberPresentDetail()
        {
            this.Name = "FormMemberPresentDetail";
            this.Text = "会员赠品明细表";
        }
    }
}
