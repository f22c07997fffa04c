/*
 * Computes the stock balance of one merchandise item by summing the signed quantity and amount
 * rows of the 库存明细账 ledger table through ClassDataBase.Query on the local connection. Both methods
 * return false on any exception and append its message plus a newline to ErrorMessage, so text
 * already in ErrorMessage is kept.
 */
using System;
using System.Data;

namespace ClassLibraryData
{
    /// <summary>
    /// 商品库存余额：由库存明细账（各单据的出入库记录，数量和金额带符号）累计得出。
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
                // The date filter is inclusive, and TOTAL yields 0 rather than NULL when no rows
                // match, so an item never stocked still converts to zero below.
                DataSet ds = ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "SELECT TOTAL(数量) AS 数量, TOTAL(金额) AS 金额 FROM 库存明细账 WHERE 仓库=@p0 AND 商品内码=@p1 AND 日期<=@p2",
                    Warehouse, MerchandiseID, AsOf);
                Amount = Convert.ToDecimal(ds.Tables[0].Rows[0]["数量"]);
                decimal money = Convert.ToDecimal(ds.Tables[0].Rows[0]["金额"]);
                // For example, quantity 4 and amount 10 give unit cost 2.5, while a zero quantity
                // gives 0 instead of dividing by zero.
                UnitCost = Amount == 0 ? 0 : money / Amount;
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message + "\n";
                return false;
            }
        }

        /// <summary>
        /// 某商品在各店铺/仓库的当前余额：每个仓库一行，列为 仓库、数量余额、金额余额。
        /// </summary>
        public bool GetMerchandiseStorageBalanceList(string MerchandiseID, ref DataSet DS, ref string ErrorMessage)
        {
            try
            {
                // There is no date filter, so this is the balance over every ledger row, and a
                // warehouse appears only if it has at least one row for the item.
                DS = ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "select 仓库, sum(数量) as 数量余额, sum(金额) as 金额余额 from 库存明细账 where 商品内码 = @p0 group by 仓库 order by 仓库",
                    MerchandiseID);
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }
    }
}
