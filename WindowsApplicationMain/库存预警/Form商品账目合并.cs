/*
 * Dockable window captioned for merging merchandise; only name and caption are set.
 */
namespace WindowsApplicationMain.库存预警
{
    public class Form商品账目合并 : WinFormsUI.Docking.DockContent
    {
        public Form商品账目合并()
        {
            this.Name = "Form商品账目合并";
            this.Text = "商品合并";
        }
    }
}
