using System;
using System.Data;

namespace ClassLibraryOperation.Sell
{
    /// <summary>
    /// 一张销售单的明细行。
    /// </summary>
    public class ClassSellDetail
    {
        public string SellID = "";
        public DataSet SellDetailListDS = new DataSet();

        public ClassSellDetail(string sellID)
        {
            SellID = sellID;
        }

        public bool Update(int Number, string MerchandiseID, string MerchandiseName, string Unit, decimal RetailPrice, decimal SellPrice, decimal Amount, decimal Money, string SerialNumbers, out string ErrorMessage)
        {
            throw new NotImplementedException("issue 7");
        }
    }
}
