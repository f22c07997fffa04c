/*
 * Builds a dockable content window filled by a TabControl with eight pages: 导航, 进货, 销售, 库存, 商品借还,
 * 资金, 资金借还 and 系统设置. The control and all pages except 导航 are public fields, so other classes can
 * select them or add controls to them.
 */
using System.Windows.Forms;

namespace WindowsApplicationMain.Diagram
{
    public class FormMainDiagram : WinFormsUI.Docking.DockContent
    {
        public TabControl tabControl;
        private TabPage tabPageDH;
        public TabPage tabPageJH;
        public TabPage tabPageXS;
        public TabPage tabPageKC;
        public TabPage tabPageMerchandiseBL;
        public TabPage tabPageMoney;
        public TabPage tabPageMoneyBL;
        public TabPage tabPageSystemSet;

        public FormMainDiagram(FormMain parentWindow)
        {
            this.tabPageDH = new TabPage("导航");
            this.tabPageJH = new TabPage("进货");
            this.tabPageXS = new TabPage("销售");
            this.tabPageKC = new TabPage("库存");
            this.tabPageMerchandiseBL = new TabPage("商品借还");
            this.tabPageMoney = new TabPage("资金");
            this.tabPageMoneyBL = new TabPage("资金借还");
            this.tabPageSystemSet = new TabPage("系统设置");
            this.tabControl = new TabControl();
            this.tabControl.Dock = DockStyle.Fill;
            // AddRange fixes the tab order, so index 0 is 导航 and index 7 is 系统设置. Code that
            // selects a page by index depends on this order.
            this.tabControl.TabPages.AddRange(new TabPage[] { this.tabPageDH, this.tabPageJH, this.tabPageXS, this.tabPageKC, this.tabPageMerchandiseBL, this.tabPageMoney, this.tabPageMoneyBL, this.tabPageSystemSet });
            this.Controls.Add(this.tabControl);
            this.Name = "FormMainDiagram";
            this.Text = "导航";
        }

        public void ChangeDHNextSTateRverse()
        {
        }
    }
}
