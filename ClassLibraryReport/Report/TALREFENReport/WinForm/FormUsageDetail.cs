/*
 * Dockable report window; the constructor only sets Name to the class name and the caption to
 * 领用明细表 (requisition detail).
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormUsageDetail : WinFormsUI.Docking.DockContent
    {
        public FormUsageDetail()
        {
            this.Name = "FormUsageDetail";
            this.Text = "领用明细表";
        }
    }
}
