/*
 * Dockable report window whose constructor only sets Name to the class name and the caption to
 * 会员赠品汇总表 (member gift summary).
 */
namespace ClassLibraryReport.Report.WZXReport.WinForm
{
    public class FormMemberPresentSummary : WinFormsUI.Docking.DockContent
    {
        public FormMemberPresentSummary()
        {
            this.Name = "FormMemberPresentSummary";
            this.Text = "会员赠品汇总表";
        }
    }
}
