using System.Windows.Forms;

namespace WindowsApplicationMain.库存预警
{
    /// <summary>
    /// 在“全部仓库”中生成订货单时选择收货仓库：对话框返回 OK 时 Tag 为选中的仓库名称。
    /// 仓库列表和按钮由 issue 9 完成。
    /// </summary>
    public class FormSelectWarehouse : Form
    {
        public FormSelectWarehouse()
        {
            this.Name = "FormSelectWarehouse";
            this.Text = "选择仓库";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
