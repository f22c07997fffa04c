/*
 * Dockable window whose constructor only sets its Name and the stock quantity detail report
 * caption.
 */
namespace ClassLibraryReport.Report.LYZReport.WinForm
{
    public class FormStorageNumberDetailPrint : WinFormsUI.Docking.DockContent
    {
        public FormStorageNumberDetailPrint()
        {
            this.Name = "FormStorageNumberDetailPrint";
            this.Text = "库存数量明细表";
        }
    }
}
