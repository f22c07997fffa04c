/*
 * Dockable window whose constructor only sets its Name and the staff sales detail report caption.
 */
namespace ClassLibraryReport.Report.BELDATIXReport.WinForm
{
    public class FormSaleStaffDetailPrint : WinFormsUI.Docking.DockContent
    {
        public FormSaleStaffDetailPrint()
        {
            this.Name = "FormSaleStaffDetailPrint";
            this.Text = "员工销售明细表";
        }
    }
}
