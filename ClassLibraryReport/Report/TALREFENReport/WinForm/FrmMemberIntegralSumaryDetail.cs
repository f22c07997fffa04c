/*
 * Dockable report window whose constructor only sets its Name to the class name and its caption to
 * 会员积分明细表 (member points detail).
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FrmMemberIntegralSumaryDetail : WinFormsUI.Docking.DockContent
    {
        public FrmMemberIntegralSumaryDetail()
        {
            this.Name = "FrmMemberIntegralSumaryDetail";
            this.Text = "会员积分明细表";
        }
    }
}
