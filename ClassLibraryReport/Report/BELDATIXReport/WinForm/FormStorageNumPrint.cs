/*
 * Dockable window whose constructor only sets its Name and the stock-quantity-by-category caption.
 */
namespace ClassLibraryReport.Report.BELDATIXReport.WinForm
{
    public class FormStorageNumPrint : WinFormsUI.Docking.DockContent
    {
        public FormStorageNumPrint()
        {
            this.Name = "FormStorageNumPrint";
            this.Text = "库存数量分类表";
        }
    }
}
