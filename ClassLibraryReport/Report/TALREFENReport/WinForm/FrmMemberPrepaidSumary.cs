/*
 * Dockable report window whose constructor only sets Name to the class name and the caption to
 * 会员储值汇总表 (member stored-value summary).
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FrmMemberPrepaidSumary : WinFormsUI.Docking.DockContent
    {
        public FrmMemberPrepaidSumary()
        {
            this.Name = "FrmMemberPrepaidSumary";
            this.Text = "会员储值汇总表";
        }
    }
}
