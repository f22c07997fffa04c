/*
 * Keeps purchase and return orders consistent across 进货单, 进货单明细 and the postings in 库存明细账, 往来账目
 * and 资金明细账. Load caches every header and builds one detail object per row. Add and Update pass
 * through Write, which sends the header statement and BookSQL's postings as one BEGIN…COMMIT
 * batch, and Delete clears all five tables in one batch. Every public method except UpdateREFCost
 * catches exceptions and appends the message to ErrorMessage.
 */
using System;
using System.Collections;
using System.Data;

namespace ClassLibraryData
{
    /// <summary>
    /// 进货单、退货单：单据表头缓存 StockListDS，与其各行对应的明细对象 StockDetail（ClassLibraryOperation.Stock.ClassStockDetail）。
    /// 金额带符号（退货为负）。保存表头时同时记往来账目（应付：总金额－付款金额）和资金明细账（－付款金额），单据类型为“进货单”。
    /// </summary>
    public class ClassStock
    {
        /// <summary>
        /// StockDetail[i] pairs with StockListDS.Tables[0].Rows[i]. Load rebuilds both together, so
        /// changing one list alone breaks the pairing.
        /// </summary>
        public DataSet StockListDS = new DataSet();
        public ArrayList StockDetail = new ArrayList();

        /// <summary>
        /// This column order fixes the VALUES order in Add and the row layout of StockListDS and
        /// GetStockRow.
        /// </summary>
        private const string HeaderColumns = "进货单编号, 进货日期, 业务类型, 供货商, 总金额, 付款金额, 结算状态, 货款支出账户, 经手人, 备注";

        // 表头写入后：库存明细账的日期随单据日期，往来账目和资金明细账按表头重记（@p10 = 总金额－付款金额，@p11 = －付款金额）
        private static string BookSQL(decimal TotalMoney, decimal PaidMoney, string Account)
        {
            // Stock ledger rows keep their amounts and only follow the new date. Payable and cash
            // rows are deleted before reinsertion, so saving the same order twice leaves one of
            // each.
            string sql = "UPDATE 库存明细账 SET 日期=@p1 WHERE 单据编号=@p0 AND 单据类型 IN ('进货入库','退货出库');" +
                "DELETE FROM 往来账目 WHERE 单据编号=@p0 AND 单据类型='进货单';" +
                "DELETE FROM 资金明细账 WHERE 单据编号=@p0 AND 单据类型='进货单';";
            // Example: total 100 and paid 60 posts payable 40 and cash −60. A return of −100 with
            // −100 paid posts no payable row and cash +100.
            if (TotalMoney != PaidMoney)
                sql += "INSERT INTO 往来账目 (往来单位名称, 日期, 账目类型, 单据类型, 单据编号, 金额) VALUES (@p3, @p1, '应付', '进货单', @p0, @p10);";
            // No cash row is written when nothing was paid, or when no account was chosen even
            // though money was paid.
            if (PaidMoney != 0 && Account != "")
                sql += "INSERT INTO 资金明细账 (账户名称, 日期, 单据类型, 单据编号, 金额) VALUES (@p7, @p1, '进货单', @p0, @p11);";
            return sql;
        }

        /// <summary>
        /// 装载全部进货单表头，并为每一行建立（尚未装载的）明细对象。
        /// </summary>
        public bool Load(ref string ErrorMessage)
        {
            try
            {
                StockListDS = ClassDataBase.Query(ClassStaticData.LocalConnectionString, "SELECT " + HeaderColumns + " FROM 进货单 ORDER BY 进货日期, 进货单编号");
                // Cleared only after the query succeeds, so on failure both collections keep their
                // earlier contents.
                StockDetail.Clear();
                foreach (DataRow row in StockListDS.Tables[0].Rows)
                    StockDetail.Add(new ClassLibraryOperation.Stock.ClassStockDetail(row["进货单编号"].ToString()));
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message + "\n";
                return false;
            }
        }

        /// <summary>
        /// 从数据库读出一张进货单的表头行（不存在时为 null）。
        /// </summary>
        public DataRow GetStockRow(string StockID, ref string ErrorMessage)
        {
            try
            {
                DataSet ds = ClassDataBase.Query(ClassStaticData.LocalConnectionString, "SELECT " + HeaderColumns + " FROM 进货单 WHERE 进货单编号=@p0", StockID);
                // Only the first row is returned. A null result means either no such ID or an
                // error; a caller tells them apart by whether ErrorMessage grew.
                return ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0] : null;
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message + "\n";
                return null;
            }
        }

        public bool Add(string StockID, DateTime StockDate, string Category, string Vendor, decimal TotalMoney, string SettledState, decimal PaidMoney, string Account, string Staff, string Memo, ref string ErrorMessage)
        {
            // @p6 precedes @p5 because the column list puts 付款金额 before 结算状态, while the arguments
            // pass SettledState before PaidMoney.
            return Write("INSERT INTO 进货单 (" + HeaderColumns + ") VALUES (@p0, @p1, @p2, @p3, @p4, @p6, @p5, @p7, @p8, @p9);",
                StockID, StockDate, Category, Vendor, TotalMoney, SettledState, PaidMoney, Account, Staff, Memo, ref ErrorMessage);
        }

        public bool Update(string StockID, DateTime StockDate, string Category, string Vendor, decimal TotalMoney, string SettledState, decimal PaidMoney, string Account, string Staff, string Memo, ref string ErrorMessage)
        {
            // Matches the exact ID. BookSQL's postings run whether or not a header row matched.
            return Write("UPDATE 进货单 SET 进货日期=@p1, 业务类型=@p2, 供货商=@p3, 总金额=@p4, 结算状态=@p5, 付款金额=@p6, 货款支出账户=@p7, 经手人=@p8, 备注=@p9 WHERE 进货单编号=@p0;",
                StockID, StockDate, Category, Vendor, TotalMoney, SettledState, PaidMoney, Account, Staff, Memo, ref ErrorMessage);
        }

        private bool Write(string sql, string StockID, DateTime StockDate, string Category, string Vendor, decimal TotalMoney, string SettledState, decimal PaidMoney, string Account, string Staff, string Memo, ref string ErrorMessage)
        {
            try
            {
                // The header and its postings go in one batch. The twelve arguments map in order
                // to @p0–@p11, and the last two are computed here for BookSQL.
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString, "BEGIN;" + sql + BookSQL(TotalMoney, PaidMoney, Account) + "COMMIT;",
                    StockID, StockDate, Category, Vendor, TotalMoney, SettledState, PaidMoney, Account, Staff, Memo, TotalMoney - PaidMoney, -PaidMoney);
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message + "\n";
                // 调用者按“PRIMARY”识别进货单编号重复
                if (ex.Message.IndexOf("UNIQUE") >= 0)
                    ErrorMessage = ErrorMessage + "PRIMARY KEY：进货单编号 “" + StockID + "” 已经存在。\n";
                return false;
            }
        }

        /// <summary>
        /// 删除进货单的表头、全部商品及其库存、往来和资金记录。
        /// </summary>
        public bool Delete(string StockID, ref string ErrorMessage)
        {
            try
            {
                // Lines and postings are deleted before the header, all within one batch.
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString, "BEGIN;" +
                    "DELETE FROM 进货单明细 WHERE 进货单编号=@p0;" +
                    "DELETE FROM 库存明细账 WHERE 单据编号=@p0 AND 单据类型 IN ('进货入库','退货出库');" +
                    "DELETE FROM 往来账目 WHERE 单据编号=@p0 AND 单据类型='进货单';" +
                    "DELETE FROM 资金明细账 WHERE 单据编号=@p0 AND 单据类型='进货单';" +
                    "DELETE FROM 进货单 WHERE 进货单编号=@p0;" +
                    "COMMIT;", StockID);
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message + "\n";
                return false;
            }
        }

        public bool StockIDExist(string StockID, ref string ErrorMessage)
        {
            try
            {
                // Case-insensitive and trimmed, unlike Add and Update, which use the ID as given.
                // An error also returns false, so check ErrorMessage before treating false as an
                // unused ID.
                return Convert.ToInt64(ClassDataBase.Scalar(ClassStaticData.LocalConnectionString, "SELECT COUNT(*) FROM 进货单 WHERE UPPER(进货单编号)=UPPER(@p0)", StockID.Trim())) > 0;
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message + "\n";
                return false;
            }
        }

        /// <summary>
        /// “自动生成进货单编号”得 JH+日期+4位序号，“自动生成退货单编号”得 JHTH+日期+4位序号。
        /// </summary>
        public string GetNewStockID(string StockID, ref string ErrorMessage)
        {
            // Any value other than the return placeholder yields the purchase prefix. The date
            // comes from this machine's clock.
            string prefix = (StockID == "自动生成退货单编号" ? "JHTH" : "JH") + DateTime.Now.ToString("yyyyMMdd");
            try
            {
                // Example: JH plus eight date digits is 10 characters, so SUBSTR starts at 11 and
                // only 14-character IDs count. Return IDs never match the purchase pattern,
                // because their third character is T rather than a digit, and purchase IDs never
                // match the JHTH pattern.
                object max = ClassDataBase.Scalar(ClassStaticData.LocalConnectionString,
                    "SELECT MAX(CAST(SUBSTR(进货单编号, @p1) AS INTEGER)) FROM 进货单 WHERE 进货单编号 LIKE @p0 AND LENGTH(进货单编号)=@p2",
                    prefix + "%", prefix.Length + 1, prefix.Length + 4);
                // With no match, MAX yields NULL and numbering starts at 0001. Otherwise it is the
                // highest number plus one, for example 0007 becomes 0008.
                long next = (max == null || max == DBNull.Value ? 0 : Convert.ToInt64(max)) + 1;
                return prefix + next.ToString("0000");
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message + "\n";
                return "";
            }
        }

        /// <summary>
        /// 商品的参考进价取该进货单中此商品最后一行的进货单价。
        /// </summary>
        public void UpdateREFCost(string StockID)
        {
            // No try/catch, so database errors reach the caller. For each product, the correlated
            // subquery takes the line with the largest 单内序号 on this order; products not on the
            // order keep their price.
            ClassDataBase.Execute(ClassStaticData.LocalConnectionString,
                "UPDATE 商品信息 SET 参考进价=(SELECT d.进货单价 FROM 进货单明细 d WHERE d.进货单编号=@p0 AND d.商品内码=商品信息.商品内码 ORDER BY d.单内序号 DESC LIMIT 1) " +
                "WHERE 商品内码 IN (SELECT 商品内码 FROM 进货单明细 WHERE 进货单编号=@p0)", StockID);
        }
    }
}
