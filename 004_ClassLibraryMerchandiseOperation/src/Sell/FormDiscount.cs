using System.Windows.Forms;

namespace ClassLibraryMerchandiseOperation.Sell
{
    /// <summary>
    /// 整单打折：对话框返回 OK 时，打折后的目标总金额写在 ClassStaticData.UserInputNubmer 中。
    /// 输入框和按钮由 issue 6 完成。
    /// </summary>
    public class FormDiscount : Form
    {
        /// <summary>
        /// 打折前的总金额。
        /// </summary>
        private decimal SourceMoney = 0;

        public FormDiscount(decimal sourceMoney)
        {
            this.SourceMoney = sourceMoney;
            this.Name = "FormDiscount";
            this.Text = "整单打折";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
