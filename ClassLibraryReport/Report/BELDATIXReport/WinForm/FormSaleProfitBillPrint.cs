/*
 * Dockable window whose constructor only sets its Name and the per-bill sales gross profit
 * caption.
 */
namespace ClassLibraryReport.Report.BELDATIXReport.WinForm
{
    public class FormSaleProfitBillPrint : WinFormsUI.Docking.DockContent
    {
        public FormSaleProfitBillPrint()
        {
            this.Name = "FormSaleProfitBillPrint";
            this.Text = "销售按单毛利表";
        }
    }
}
