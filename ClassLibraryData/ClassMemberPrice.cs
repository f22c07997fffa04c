/*
 * Reads and writes member prices in table 会员价, one price per product and member level. Load caches
 * all rows in AllMemberPriceListDS. Add and Update write through Execute, which reloads that cache
 * after each successful write. LoadMerchandiseMemberPriceList builds the editing grid of every
 * valid product against every level.
 */
using System;
using System.Data;

namespace ClassLibraryData
{
    /// <summary>
    /// 商品的会员价（按会员等级，会员等级即客户等级）。
    /// </summary>
    public class ClassMemberPrice
    {
        public DataSet AllMemberPriceListDS = new DataSet();

        /// <summary>
        /// 装载全部会员价（商品内码、商品名称、会员等级、会员价）。
        /// </summary>
        public bool Load(ref string ErrorMessage)
        {
            try
            {
                AllMemberPriceListDS = ClassDataBase.Query(ClassStaticData.LocalConnectionString, "select 商品内码, 商品名称, 会员等级, 会员价 from 会员价");
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        /// <summary>
        /// 有效商品与各会员等级的组合，带零售价、最低售价和已设置的会员价（未设置为空）。
        /// </summary>
        public bool LoadMerchandiseMemberPriceList(ref DataSet DS, ref string ErrorMessage)
        {
            try
            {
                // The cross join pairs each valid product with each level, and the left join adds
                // the saved price or NULL: 3 products and 2 levels give 6 rows. Within each
                // product, levels follow their display order.
                DS = ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "select m.商品内码, m.商品编号, m.商品名称, m.零售价, m.最低售价, l.等级名称 as 会员等级, p.会员价 " +
                    "from 商品信息 m cross join 客户等级 l left join 会员价 p on p.商品内码 = m.商品内码 and p.会员等级 = l.等级名称 " +
                    "where m.是否有效 = '是' order by m.商品编号, m.商品名称, m.商品内码, l.序号, l.等级名称");
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        public bool Add(string MerchandiseID, string MerchandiseName, string MemberLevel, decimal Price, ref string ErrorMessage)
        {
            return Execute(ref ErrorMessage, "insert into 会员价 (商品内码, 商品名称, 会员等级, 会员价) values (@p0, @p1, @p2, @p3)", MerchandiseID, MerchandiseName, MemberLevel, Price);
        }

        public bool Update(string MerchandiseID, string MerchandiseName, string MemberLevel, decimal Price, ref string ErrorMessage)
        {
            // Rows are keyed by product and level. If none matches, nothing changes and the reload
            // still runs.
            return Execute(ref ErrorMessage, "update 会员价 set 商品名称 = @p1, 会员价 = @p3 where 商品内码 = @p0 and 会员等级 = @p2", MerchandiseID, MerchandiseName, MemberLevel, Price);
        }

        /// <summary>
        /// 写入后重新装载 AllMemberPriceListDS。
        /// </summary>
        private bool Execute(ref string ErrorMessage, string sql, params object[] args)
        {
            try
            {
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString, sql, args);
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
            // Returns the reload result, so a write that succeeded can still report false when the
            // reload fails.
            return Load(ref ErrorMessage);
        }
    }
}
