using System.Windows.Forms;

namespace ClassLibraryBaseInfo.WarehouseInfo
{
    /// <summary>
    /// 查看已删除收款机并恢复。列表和恢复由 issue 4 完成。
    /// </summary>
    public class FormActivePOSID : Form
    {
        private FormPOSInfo ParentWindow;

        public FormActivePOSID(FormPOSInfo parentWindow)
        {
            this.ParentWindow = parentWindow;
            this.Name = "FormActivePOSID";
            this.Text = "查看已删除收款机";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
