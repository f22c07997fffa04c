using System.Windows.Forms;

namespace ClassLibraryBaseInfo.BargainerInfo
{
    /// <summary>
    /// 新增（levelName 为空）或修改客户等级，保存后回调 FormBuyerLevel 的 AddDS/UpdateDS/SelectRow。
    /// 输入项和保存由 issue 5 完成。
    /// </summary>
    public class FormInputBuyerLevel : Form
    {
        private FormBuyerLevel ParentWindow;
        private int RowIndex = 0;
        private string OperatingBuyerLevelName = "";

        public FormInputBuyerLevel(FormBuyerLevel parentWindow, int rowIndex, string levelName)
        {
            this.ParentWindow = parentWindow;
            this.RowIndex = rowIndex;
            this.OperatingBuyerLevelName = levelName;
            this.Name = "FormInputBuyerLevel";
            this.Text = levelName == "" ? "新增客户等级" : "修改客户等级";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
