/*
 * Dockable window captioned for merchandise expiry warnings; it sets only name and caption.
 */
namespace WindowsApplicationMain.库存预警
{
    public class Form库存商品保质期预警 : WinFormsUI.Docking.DockContent
    {
        public Form库存商品保质期预警()
        {
            this.Name = "Form库存商品保质期预警";
            this.Text = "商品过期预警";
        }
    }
}
