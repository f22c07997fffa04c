/*
 * Dockable report window whose constructor only sets Name to the class name and the caption to
 * 员工进货明细表 (staff purchase detail).
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormStockStaffDetail : WinFormsUI.Docking.DockContent
    {
        public FormStockStaffDetail()
        {
            this.Name = "FormStockStaffDetail";
            this.Text = "员工进货明细表";
        }
    }
}
