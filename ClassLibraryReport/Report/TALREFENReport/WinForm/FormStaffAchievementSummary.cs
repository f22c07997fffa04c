/*
 * Dockable report window; its constructor only sets the form's Name to the class name and its
 * caption to 员工业绩汇总表 (staff achievement summary).
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormStaffAchievementSummary : WinFormsUI.Docking.DockContent
    {
        public FormStaffAchievementSummary()
        {
            this.Name = "FormStaffAchievementSummary";
            this.Text = "员工业绩汇总表";
        }
    }
}
