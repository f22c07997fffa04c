/*
 * Dockable window captioned for adjusting stock distribution; the constructor sets only name and
 * caption.
 */
namespace WindowsApplicationMain.库存预警
{
    public class Form调节库存分布 : WinFormsUI.Docking.DockContent
    {
        public Form调节库存分布(FormMain parentWindow)
        {
            this.Name = "Form调节库存分布";
            this.Text = "调节库存分布";
        }
    }
}
