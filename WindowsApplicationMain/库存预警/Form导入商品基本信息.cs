/*
 * Dockable window captioned for importing basic merchandise data; it sets only name and caption.
 */
namespace WindowsApplicationMain.库存预警
{
    public class Form导入商品基本信息 : WinFormsUI.Docking.DockContent
    {
        public Form导入商品基本信息()
        {
            this.Name = "Form导入商品基本信息";
            this.Text = "导入商品基本信息";
        }
    }
}
