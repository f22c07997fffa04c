using System;
using System.Data;

namespace ClassLibraryOperation.Stock
{
    /// <summary>
    /// 一张进货单（退货单）的明细行：StockDetailListDS 按单内序号排列。
    /// </summary>
    public class ClassStockDetail
    {
        public string StockID = "";
        private DataSet stockDetailListDS = new DataSet();
        private int rowCount = 0;

        public ClassStockDetail()
        {
        }

        public ClassStockDetail(string stockID)
        {
            StockID = stockID;
        }

        public DataSet StockDetailListDS
        {
            get { return stockDetailListDS; }
            set { stockDetailListDS = value; }
        }

        public int RowCount
        {
            get { return rowCount; }
            set { rowCount = value; }
        }

        public bool Load(ref string ErrorMessage)
        {
            // issue 9 用到的最小实现（issue 6 负责本成员）
            try
            {
                stockDetailListDS = ClassLibraryData.ClassDataBase.Query(ClassLibraryData.ClassStaticData.LocalConnectionString,
                    "select * from 进货单明细 where 进货单编号 = @p0 order by 单内序号", StockID);
                rowCount = stockDetailListDS.Tables[0].Rows.Count;
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        public bool Add(int Number, string MerchandiseID, string MerchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, string Warehouse, string SerialNumbers, string DateOfExpiry, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 6");
        }

        public bool Update(int Number, string MerchandiseID, string MerchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, string Warehouse, string SerialNumbers, string DateOfExpiry, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 6");
        }

        public bool Delete(int Number, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 6");
        }

        public decimal TotalMoney()
        {
            throw new NotImplementedException("issue 6");
        }
    }
}
