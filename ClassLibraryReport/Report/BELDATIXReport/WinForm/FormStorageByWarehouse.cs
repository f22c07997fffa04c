/*
 * Dockable window whose constructor only sets its Name and the stock-by-warehouse report caption.
 */
namespace ClassLibraryReport.Report.BELDATIXReport.WinForm
{
    public class FormStorageByWarehouse : WinFormsUI.Docking.DockContent
    {
        public FormStorageByWarehouse()
        {
            this.Name = "FormStorageByWarehouse";
            this.Text = "分仓库存表";
        }
    }
}
