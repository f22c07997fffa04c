using System;

namespace ClassLibraryMerchandiseOperation.Stock
{
    /// <summary>
    /// 进货单和退货单列表，由此打开 FormInputStock。列表和按钮由 issue 6 完成。
    /// </summary>
    public class FormStock : WinFormsUI.Docking.DockContent
    {
        public FormStock()
        {
            this.Name = "FormStock";
            this.Text = "进货";
        }

        /// <summary>
        /// 把刚保存的进货单加入列表（ClassStaticData.Stock.StockListDS 与 StockDetail 的同一行）。
        /// </summary>
        public void AddDS(string StockID)
        {
            throw new NotImplementedException("issue 6");
        }

        /// <summary>
        /// 在列表中选中指定的进货单。
        /// </summary>
        public void SelectRow(string StockID)
        {
            throw new NotImplementedException("issue 6");
        }

        /// <summary>
        /// 用修改后的表头更新列表中的进货单。
        /// </summary>
        public void UpdateDS(string OldStockID, string StockID, DateTime StockDate, string Category, string Vendor, decimal Money, string SettledState, decimal PaiedMoney, string Account, string Staff, string Memo)
        {
            throw new NotImplementedException("issue 6");
        }

        /// <summary>
        /// 删除进货单的表头和全部商品，并从列表中移除。
        /// </summary>
        public bool DeleteStock(string StockID, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 6");
        }
    }
}
