/*
 * Dockable window whose constructor only sets its Name and the purchase bill list caption.
 */
namespace ClassLibraryReport.Report.BELDATIXReport.WinForm
{
    public class FormNoPayStockPrint : WinFormsUI.Docking.DockContent
    {
        public FormNoPayStockPrint()
        {
            this.Name = "FormNoPayStockPrint";
            this.Text = "进货单列表";
        }
    }
}
