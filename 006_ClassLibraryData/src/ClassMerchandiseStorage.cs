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
        /// 某商品在某店铺/仓库截至某时间的数量余额（Σ数量）和单位成本（Σ金额 / Σ数量，数量余额为零时为 0）。
        /// </summary>
        public bool GetOneMerchandiseStorageBalance(string Warehouse, string MerchandiseID, DateTime AsOf, ref decimal UnitCost, ref decimal Amount, ref string ErrorMessage)
        {
            try
            {
                DataSet DS = ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "select ifnull(sum(数量), 0) as 数量余额, ifnull(sum(金额), 0) as 金额余额 from 库存明细账 " +
                    "where 仓库 = @p0 and 商品内码 = @p1 and 日期 <= @p2", Warehouse, MerchandiseID, AsOf);
                Amount = Convert.ToDecimal(DS.Tables[0].Rows[0]["数量余额"]);
                decimal Money = Convert.ToDecimal(DS.Tables[0].Rows[0]["金额余额"]);
                UnitCost = Amount != 0 ? Math.Round(Money / Amount, 6) : 0;
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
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
