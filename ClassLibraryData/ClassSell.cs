/*
 * Caches sale and return headers in SellListDS, with SellDetail holding one loaded detail object
 * per header row in the same order. Add and Update write the header and then rebuild the order's
 * receivable entry (BookReceivable) and its cash entry (AccountBookSQL) from the new values.
 * Delete removes the order and every ledger row tied to it in one begin…commit batch. Add, Update
 * and Delete leave SellListDS and SellDetail unchanged, so the cache changes only through Load.
 */
using System;
using System.Collections;
using System.Data;
using ClassLibraryOperation.Sell;

namespace ClassLibraryData
{
    /// <summary>
    /// 销售单、退货单：单据表头缓存 SellListDS，与其各行对应的明细对象 SellDetail（ClassLibraryOperation.Sell.ClassSellDetail）。
    /// 金额带符号：退货单的总金额、收款金额为负数。每张单据在往来账目中记一笔应收（总金额 - 收款金额），
    /// 收款账户不空时在资金明细账中记一笔收款金额，单据类型为“销售单”。
    /// </summary>
    public class ClassSell
    {
        public DataSet SellListDS = new DataSet();
        public ArrayList SellDetail = new ArrayList();

        // 资金明细账：按数据库中的表头（@p0 = 销售单编号）重记本单的收款
        public const string AccountBookSQL = "delete from 资金明细账 where 单据类型 = '销售单' and 单据编号 = @p0;" +
            "insert into 资金明细账 (账户名称, 日期, 单据类型, 单据编号, 金额) select 收款账户, 销售日期, '销售单', 销售单编号, 收款金额 from 销售单 where 销售单编号 = @p0 and 收款账户 <> '' and 收款金额 <> 0;";

        /// <summary>
        /// 装载全部销售单表头，并为每一行装载其明细。
        /// </summary>
        public bool Load(ref string ErrorMessage)
        {
            try
            {
                // Newest orders come first: date, then number, both descending.
                DataSet ds = ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "select 销售单编号, 销售日期, 业务类型, 客户, 总金额, 收款金额, 收款账户, 经手人, 备注 from 销售单 order by 销售日期 desc, 销售单编号 desc");
                ArrayList details = new ArrayList();
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    ClassSellDetail detail = new ClassSellDetail(row["销售单编号"].ToString());
                    // Stops at the first detail that fails to load. The previous SellListDS and
                    // SellDetail are kept, because they are replaced only after every detail has
                    // loaded.
                    if (!detail.Load(ref ErrorMessage))
                        return false;
                    details.Add(detail);
                }
                SellListDS = ds;
                SellDetail = details;
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 销售单在 SellListDS（和 SellDetail）中的行号，没有时为 -1。
        /// </summary>
        public int GetRowNumber(string SellID)
        {
            if (SellListDS.Tables.Count == 0)
                return -1;
            for (int i = 0; i < SellListDS.Tables[0].Rows.Count; i++)
            {
                // Compares without case but also without trimming, so an id with a leading space
                // does not match.
                if (SellListDS.Tables[0].Rows[i]["销售单编号"].ToString().ToUpper() == SellID.ToUpper())
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// 由占位文字“自动生成销售单编号”/“自动生成退货单编号”生成新编号：XS/XSTH + 日期 + 4 位序号。
        /// </summary>
        public string GetNewSellID(string SellID, ref string ErrorMessage)
        {
            try
            {
                // Any input other than the return-order placeholder gets the sale prefix XS.
                string prefix = (SellID == "自动生成退货单编号" ? "XSTH" : "XS") + ClassStaticData.GetServerDateTime().ToString("yyyyMMdd");
                // Counts up from 0001 until a number is unused. For example, with XS…0001 taken,
                // the result ends in 0002. There is no upper bound, so past 9999 the suffix grows
                // to five digits.
                for (int i = 1; ; i++)
                {
                    string id = prefix + i.ToString("0000");
                    // The stored number is upper-cased before comparing. The generated id needs no
                    // change because its prefix and digits have no lower-case letters.
                    if (Convert.ToInt32(ClassDataBase.Scalar(ClassStaticData.LocalConnectionString, "select count(*) from 销售单 where upper(销售单编号) = @p0", id)) == 0)
                        return id;
                }
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message;
                return "";
            }
        }

        public bool Add(string SellID, DateTime SellDate, string Category, string Customer, decimal TotalMoney, decimal GatherMoney, string Account, string Staff, string Memo, ref string ErrorMessage)
        {
            try
            {
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString,
                    "insert into 销售单 (销售单编号, 销售日期, 业务类型, 客户, 总金额, 收款金额, 收款账户, 经手人, 备注) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                    SellID, SellDate, Category, Customer, TotalMoney, GatherMoney, Account, Staff, Memo);
                // The receivable is the unpaid part. A sale of 100 with 30 received books 70; a
                // return of -50 with -50 refunded books 0.
                BookReceivable(SellID, SellDate, Customer, TotalMoney - GatherMoney);
                // Runs after the header insert because AccountBookSQL reads the account and amount
                // back from the stored header. No cash entry is written when the account is empty
                // or the amount is 0.
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString, AccountBookSQL, SellID);
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message;
                return false;
            }
        }

        public bool Update(string SellID, DateTime SellDate, string Category, string Customer, decimal TotalMoney, decimal GatherMoney, string Account, string Staff, string Memo, ref string ErrorMessage)
        {
            try
            {
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString,
                    "update 销售单 set 销售日期 = @p1, 业务类型 = @p2, 客户 = @p3, 总金额 = @p4, 收款金额 = @p5, 收款账户 = @p6, 经手人 = @p7, 备注 = @p8 where 销售单编号 = @p0",
                    SellID, SellDate, Category, Customer, TotalMoney, GatherMoney, Account, Staff, Memo);
                // Rebuilding after the header update replaces the old entry, so a changed customer
                // or date takes effect in the receivable.
                BookReceivable(SellID, SellDate, Customer, TotalMoney - GatherMoney);
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString, AccountBookSQL, SellID);
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 删除销售单，连同其明细、库存明细账记录、往来账目和资金明细账记录。
        /// </summary>
        public bool Delete(string SellID, ref string ErrorMessage)
        {
            try
            {
                // Stock ledger rows for both sale outflows and return inflows with this number are
                // removed together with the order in one transaction.
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString, "BEGIN;" +
                    "delete from 库存明细账 where 单据编号 = @p0 and 单据类型 in ('销售出库', '退货入库');" +
                    "delete from 销售单明细 where 销售单编号 = @p0;" +
                    "delete from 往来账目 where 单据类型 = '销售单' and 单据编号 = @p0;" +
                    "delete from 资金明细账 where 单据类型 = '销售单' and 单据编号 = @p0;" +
                    "delete from 销售单 where 销售单编号 = @p0;COMMIT;", SellID);
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message;
                return false;
            }
        }

        // 往来账目：每张销售单一笔应收，金额为总金额 - 收款金额（退货单为负数）
        private void BookReceivable(string SellID, DateTime SellDate, string Customer, decimal Money)
        {
            // Delete-then-insert leaves one receivable row per order even when Update calls this
            // again. A zero amount is still inserted.
            ClassDataBase.Execute(ClassStaticData.LocalConnectionString, "delete from 往来账目 where 单据类型 = '销售单' and 单据编号 = @p0", SellID);
            ClassDataBase.Execute(ClassStaticData.LocalConnectionString,
                "insert into 往来账目 (往来单位名称, 日期, 账目类型, 单据类型, 单据编号, 金额) values (@p0, @p1, '应收', '销售单', @p2, @p3)",
                Customer, SellDate, SellID, Money);
        }
    }
}
