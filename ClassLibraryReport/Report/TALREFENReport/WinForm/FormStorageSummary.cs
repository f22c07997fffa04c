/*
 * Dockable report window whose constructor only sets Name to the class name and the caption to
 * 库存汇总表 (inventory summary).
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormStorageSummary : WinFormsUI.Docking.DockContent
    {
        public FormStorageSummary()
        {
            this.Name = "FormStorageSummary";
            this.Text = "库存汇总表";
        }
    }
}
