/*
 * Dockable window whose constructor only sets its Name and the product sales detail caption.
 */
namespace ClassLibraryReport.Report.BELDATIXReport.WinForm
{
    public class FormSaleDetailPrint : WinFormsUI.Docking.DockContent
    {
        public FormSaleDetailPrint()
        {
            this.Name = "FormSaleDetailPrint";
            this.Text = "商品销售明细表";
        }
    }
}
