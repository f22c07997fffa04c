/*
 * Dockable window with no content; the constructor only assigns its control name and staff
 * performance detail title.
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormStaffAchievementDetail : WinFormsUI.Docking.DockContent
    {
        public FormStaffAchievementDetail()
        {
            this.Name = "FormStaffAchievementDetail";
            this.Text = "员工业绩明细表";
        }
    }
}
