/*
 * Dockable report window whose constructor only sets Name to the class name and the caption to
 * 员工进货汇总表 (staff purchase summary).
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormStockStaffSummary : WinFormsUI.Docking.DockContent
    {
        public FormStockStaffSummary()
        {
            this.Name = "FormStockStaffSummary";
            this.Text = "员工进货汇总表";
        }
    }
}
