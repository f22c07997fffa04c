using System.Windows.Forms;

namespace ClassLibraryBaseInfo.WarehouseInfo
{
    /// <summary>
    /// 新增（posID 为空）或修改收款机基本信息，保存后回调 FormPOSInfo 的 AddDS/UpdateDS/SelectRow。
    /// 输入项和保存由 issue 4 完成。
    /// </summary>
    public class FormInputPOSInfo : Form
    {
        private FormPOSInfo ParentWindow;
        private string OperatingPOSID = "";

        public FormInputPOSInfo(FormPOSInfo parentWindow, string posID)
        {
            this.ParentWindow = parentWindow;
            this.OperatingPOSID = posID;
            this.Name = "FormInputPOSInfo";
            this.Text = posID == "" ? "新增收款机基本信息" : "修改收款机基本信息";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
