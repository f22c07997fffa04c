/*
 * A bare form that only sets its Name and a title about having every POS download base
 * information.
 */
namespace ClassLibraryBaseInfo.WarehouseInfo
{
    public class FormNotifyPOSDownloadBaseInfo : System.Windows.Forms.Form
    {
        public FormNotifyPOSDownloadBaseInfo()
        {
            this.Name = "FormNotifyPOSDownloadBaseInfo";
            this.Text = "通知所有收款机(POS)下载基本信息";
        }
    }
}
