/*
 * Dockable window whose constructor only sets its Name and the stock quantity summary caption.
 */
namespace ClassLibraryReport.Report.LYZReport.WinForm
{
    public class FormStorageNumberPrint : WinFormsUI.Docking.DockContent
    {
        public FormStorageNumberPrint()
        {
            this.Name = "FormStorageNumberPrint";
            this.Text = "库存数量汇总表";
        }
    }
}
