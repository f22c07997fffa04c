using System;
using System.Data;

namespace ClassLibraryData
{
    /// <summary>
    /// 商品库存余额。
    /// </summary>
    public class ClassMerchandiseStorage
    {
        /// <summary>
        /// 截至 AsOf 商品在仓库中的库存：Amount = 库存明细账数量之和，UnitCost = 金额之和 / 数量之和（数量为零时为零）。
        /// </summary>
        public bool GetOneMerchandiseStorageBalance(string Warehouse, string MerchandiseID, DateTime AsOf, ref decimal UnitCost, ref decimal Amount, ref string ErrorMessage)
        {
            try
            {
                DataSet ds = ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "SELECT TOTAL(数量) AS 数量, TOTAL(金额) AS 金额 FROM 库存明细账 WHERE 仓库=@p0 AND 商品内码=@p1 AND 日期<=@p2",
                    Warehouse, MerchandiseID, AsOf);
                Amount = Convert.ToDecimal(ds.Tables[0].Rows[0]["数量"]);
                decimal money = Convert.ToDecimal(ds.Tables[0].Rows[0]["金额"]);
                UnitCost = Amount == 0 ? 0 : money / Amount;
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message + "\n";
                return false;
            }
        }

        public bool GetMerchandiseStorageBalanceList(string MerchandiseID, ref DataSet DS, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
