using System.Windows.Forms;

namespace ClassLibraryMerchandiseOperation.Stock
{
    /// <summary>
    /// 输入或修改进货单中的一条商品信息，经 FormInputStock 的 AddDS、UpdateDS、SelectRow、SetMoneyText
    /// 通知父窗口。输入项和按钮由 issue 6 完成。
    /// </summary>
    public class FormInputStockDetail : Form
    {
        private FormInputStock ParentWindow;
        private string OperatingStockID = "";
        /// <summary>
        /// 进货单在 ClassStaticData.Stock.StockDetail 中的行号。
        /// </summary>
        private int OperatingStockRow = -1;
        /// <summary>
        /// 单内序号，-1 表示新增商品。
        /// </summary>
        private int OperatingNumber = -1;
        /// <summary>
        /// 该商品在 StockDetailListDS.Tables[0] 中的行号，-1 表示新增商品。
        /// </summary>
        private int OperatingNumberRow = -1;
        private bool IsReturn = false;

        public FormInputStockDetail(FormInputStock ISW, string StockID, int StockRow, int Number, int NumberRow, bool isReturn)
        {
            ParentWindow = ISW;
            OperatingStockID = StockID;
            OperatingStockRow = StockRow;
            OperatingNumber = Number;
            OperatingNumberRow = NumberRow;
            IsReturn = isReturn;

            this.Name = "FormInputStockDetail";
            this.Text = (Number == -1 ? "新增" : "修改") + (isReturn ? "退货商品" : "进货商品");
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
