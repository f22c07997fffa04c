/*
 * Dockable window captioned for restocking by vendor; the constructor sets only name and caption.
 */
namespace WindowsApplicationMain.库存预警
{
    public class FormStockByVendor : WinFormsUI.Docking.DockContent
    {
        public FormStockByVendor(FormMain parentWindow)
        {
            this.Name = "FormStockByVendor";
            this.Text = "按供货商补货";
        }
    }
}
