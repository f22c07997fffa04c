/*
 * Dockable report window whose constructor only sets Name to the class name and the caption to
 * 会员储值明细表 (member stored-value detail).
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FrmMemberPrepaidDetail : WinFormsUI.Docking.DockContent
    {
        public FrmMemberPrepaidDetail()
        {
            this.Name = "FrmMemberPrepaidDetail";
            this.Text = "会员储值明细表";
        }
    }
}
