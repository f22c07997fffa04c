/*
 * Dockable window whose constructor only sets its Name and the staff sales summary caption.
 */
namespace ClassLibraryReport.Report.BELDATIXReport.WinForm
{
    public class FormSaleStaffPrint : WinFormsUI.Docking.DockContent
    {
        public FormSaleStaffPrint()
        {
            this.Name = "FormSaleStaffPrint";
            this.Text = "员工销售汇总表";
        }
    }
}
