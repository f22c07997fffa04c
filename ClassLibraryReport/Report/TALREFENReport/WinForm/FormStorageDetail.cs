/*
 * Dockable report window; the constructor only sets Name to the class name and the caption to
 * 库存明细表 (inventory detail).
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormStorageDetail : WinFormsUI.Docking.DockContent
    {
        public FormStorageDetail()
        {
            this.Name = "FormStorageDetail";
            this.Text = "库存明细表";
        }
    }
}
