using System;
using System.Data;

namespace ClassLibraryData
{
    /// <summary>
    /// 商品库存余额。
    /// </summary>
    public class ClassMerchandiseStorage
    {
        public bool GetOneMerchandiseStorageBalance(string Warehouse, string MerchandiseID, DateTime AsOf, ref decimal UnitCost, ref decimal Amount, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 8");
        }

        public bool GetMerchandiseStorageBalanceList(string MerchandiseID, ref DataSet DS, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
