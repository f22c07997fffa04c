/*
 * Builds stock ledger reports from the local 库存明细账 table, where inbound entries carry positive
 * quantities and outbound entries carry negative ones. One query totals every active product over
 * a period per warehouse or for all warehouses. The other lists one product's entries with a
 * running balance.
 */
using System;
using System.Data;

namespace ClassLibraryOperation.Report
{
    /// <summary>
    /// 报表数据：商品库存明细账。
    /// </summary>
    public class ClassReport
    {
        /// <summary>
        /// 商品库存明细账汇总：Warehouse 为“全部仓库”时汇总所有仓库，期间为 [StartDate, StopDate)。
        /// </summary>
        public static bool LoadMerchandiseStorageSummary(string ServerAddress, string UserInfoString, string Warehouse, DateTime StartDate, DateTime StopDate, ref DataSet DS, ref string ErrorMessage)
        {
            // 数据在本地商户库中，ServerAddress 和 UserInfoString 不用。入库为正数量，出库为负数量。
            try
            {
                // Conditional sums split the entries. With +10 before StartDate and +5 and -3
                // inside the period, 期初 is 10, 入库 5, 出库 3 and 结存 12. The warehouse test sits in
                // the join rather than the where clause, so a product without entries still
                // appears, with zeros from ifnull.
                DS = ClassLibraryData.ClassDataBase.Query(ClassLibraryData.ClassStaticData.LocalConnectionString,
                    "select m.商品内码 as 商品内码, m.商品名称 as 商品名称, m.计量单位 as 计量单位, " +
                    "ifnull(sum(case when s.日期 < @p0 then s.数量 end), 0) as 期初数量, " +
                    "ifnull(sum(case when s.日期 >= @p0 and s.日期 < @p1 and s.数量 > 0 then s.数量 end), 0) as 入库数量, " +
                    "ifnull(sum(case when s.日期 >= @p0 and s.日期 < @p1 and s.数量 < 0 then -s.数量 end), 0) as 出库数量, " +
                    "ifnull(sum(case when s.日期 < @p1 then s.数量 end), 0) as 结存数量 " +
                    "from 商品信息 m left join 库存明细账 s on s.商品内码 = m.商品内码 and (@p2 = '全部仓库' or s.仓库 = @p2) " +
                    "where m.是否有效 = '是' group by m.商品内码, m.商品名称, m.计量单位 order by m.商品内码",
                    StartDate, StopDate, Warehouse);
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        /// <summary>
        /// 一个商品的库存明细账，期间为 [StartDate, StopDate)。
        /// </summary>
        public static bool LoadMerchandiseStorageDetail(string ServerAddress, string UserInfoString, string Warehouse, string MerchandiseID, DateTime StartDate, DateTime StopDate, ref DataSet DS, ref string ErrorMessage)
        {
            // 每笔出入库一行（单号、业务类型是穿透到单据的依据），结存数量为到该行为止的余额。
            try
            {
                // The correlated subquery totals every entry up to and including this one in (日期,
                // 序号) order. That includes entries before StartDate, so the first row's 结存数量
                // already contains the opening balance.
                DS = ClassLibraryData.ClassDataBase.Query(ClassLibraryData.ClassStaticData.LocalConnectionString,
                    "select s.单据编号 as 单号, s.单据类型 as 业务类型, s.日期 as 日期, s.仓库 as 仓库, " +
                    "case when s.数量 > 0 then s.数量 else 0 end as 入库数量, case when s.数量 < 0 then -s.数量 else 0 end as 出库数量, " +
                    "(select sum(t.数量) from 库存明细账 t where t.商品内码 = s.商品内码 and (@p2 = '全部仓库' or t.仓库 = @p2) " +
                    "and (t.日期 < s.日期 or (t.日期 = s.日期 and t.序号 <= s.序号))) as 结存数量 " +
                    "from 库存明细账 s where s.商品内码 = @p3 and (@p2 = '全部仓库' or s.仓库 = @p2) and s.日期 >= @p0 and s.日期 < @p1 " +
                    "order by s.日期, s.序号",
                    StartDate, StopDate, Warehouse, MerchandiseID);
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
