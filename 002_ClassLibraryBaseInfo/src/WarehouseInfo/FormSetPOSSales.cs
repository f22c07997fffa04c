using System.Windows.Forms;

namespace ClassLibraryBaseInfo.WarehouseInfo
{
    /// <summary>
    /// 设置收款机的营业员，保存时回调 FormPOSInfo.Do更新营业员信息。员工列表和保存由 issue 4 完成。
    /// </summary>
    public class FormSetPOSSales : Form
    {
        private FormPOSInfo ParentWindow;
        private string POSID = "";
        private string SalersString = "";

        public FormSetPOSSales(FormPOSInfo parentWindow, string posID, string salersString)
        {
            this.ParentWindow = parentWindow;
            this.POSID = posID;
            this.SalersString = salersString;
            this.Name = "FormSetPOSSales";
            this.Text = "设置营业员";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
