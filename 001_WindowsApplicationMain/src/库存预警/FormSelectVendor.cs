using System.Windows.Forms;

namespace WindowsApplicationMain.库存预警
{
    /// <summary>
    /// 补货商品有多个供货商时选择订货单的供货商：对话框返回 OK 时 Tag 为选中的供货商名称。
    /// 供货商列表和按钮由 issue 9 完成。
    /// </summary>
    public class FormSelectVendor : Form
    {
        /// <summary>
        /// 默认的供货商名称。
        /// </summary>
        private string defaultVendor = "";

        /// <summary>
        /// 各商品的供货商说明。
        /// </summary>
        private string showInfo = "";

        public FormSelectVendor(string vendorName, string info)
        {
            this.defaultVendor = vendorName;
            this.showInfo = info;

            this.Name = "FormSelectVendor";
            this.Text = "选择供货商";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
