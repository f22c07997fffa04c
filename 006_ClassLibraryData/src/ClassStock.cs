using System;
using System.Collections;
using System.Data;

namespace ClassLibraryData
{
    /// <summary>
    /// 进货单、退货单：单据表头缓存 StockListDS，与其各行对应的明细对象 StockDetail（ClassLibraryOperation.Stock.ClassStockDetail）。
    /// </summary>
    public class ClassStock
    {
        public DataSet StockListDS = new DataSet();
        public ArrayList StockDetail = new ArrayList();

        public bool Add(string StockID, DateTime StockDate, string Category, string Vendor, decimal TotalMoney, string SettledState, decimal PaidMoney, string Account, string Staff, string Memo, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 6");
        }

        public bool Update(string StockID, DateTime StockDate, string Category, string Vendor, decimal TotalMoney, string SettledState, decimal PaidMoney, string Account, string Staff, string Memo, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 6");
        }

        public bool StockIDExist(string StockID, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 6");
        }

        public string GetNewStockID(string StockID, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 6");
        }

        public void UpdateREFCost(string StockID)
        {
            throw new NotImplementedException("issue 6");
        }
    }
}
