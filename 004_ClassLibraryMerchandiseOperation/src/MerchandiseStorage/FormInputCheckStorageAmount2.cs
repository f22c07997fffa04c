using System.Windows.Forms;

namespace ClassLibraryMerchandiseOperation.MerchandiseStorage
{
    /// <summary>
    /// 输入一种商品的盘点数量，经 FormInputCheckStorage2 的 SaveCheckStorageDetail、GetNextMerchandise、
    /// SelectMerchandise 等写回；merchandiseID 为 "" 时为扫描模式。输入项和按钮由 issue 8 完成。
    /// </summary>
    public class FormInputCheckStorageAmount2 : Form
    {
        private FormInputCheckStorage2 parentWindow;
        private string checkStorageID = "";
        private string warehouse = "";
        private string merchandiseID = "";
        private string unitName = "";

        public FormInputCheckStorageAmount2(FormInputCheckStorage2 parentWindowHandle, string checkStorageID, string warehouse, string merchandiseID, string unitName)
        {
            this.parentWindow = parentWindowHandle;
            this.checkStorageID = checkStorageID;
            this.warehouse = warehouse;
            this.merchandiseID = merchandiseID;
            this.unitName = unitName;

            this.Name = "FormInputCheckStorageAmount2";
            this.Text = "输入盘点数量";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
