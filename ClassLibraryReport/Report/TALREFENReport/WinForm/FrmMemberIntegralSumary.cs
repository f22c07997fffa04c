/*
 * Dockable report window whose constructor only sets Name to the class name and the caption to
 * 会员积分汇总表 (member points summary).
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FrmMemberIntegralSumary : WinFormsUI.Docking.DockContent
    {
        public FrmMemberIntegralSumary()
        {
            this.Name = "FrmMemberIntegralSumary";
            this.Text = "会员积分汇总表";
        }
    }
}
