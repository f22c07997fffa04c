/*
 * Dockable report window; the constructor only names the form after its class and sets its caption
 * to 员工商品销售统计表 (staff merchandise sales statistics).
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormStaffMerchandiseSaleStatics : WinFormsUI.Docking.DockContent
    {
        public FormStaffMerchandiseSaleStatics()
        {
            this.Name = "FormStaffMerchandiseSaleStatics";
            this.Text = "员工商品销售统计表";
        }
    }
}
