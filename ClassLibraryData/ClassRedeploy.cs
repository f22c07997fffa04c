/*
 * Caches transfer-order headers in RedeployListDS and keeps RedeployDetail as a parallel list, one
 * detail object per header row in the same order, so one row index from GetRowNumber addresses
 * both. Add, Update and Delete write to the database first and then patch the cached row in place
 * rather than reloading. Update and Delete append RebookRedeploy inside the same begin…commit
 * batch, so the stock ledger is rebuilt from whatever header and item rows remain after the
 * change. GetNewRedeployID asks RedeployIDExist for the first free daily number.
 */
using System;
using System.Collections;
using System.Data;

namespace ClassLibraryData
{
    /// <summary>
    /// 调拨单：表头缓存 RedeployListDS，与其各行对应的明细对象 RedeployDetail（ClassLibraryOperation.Redeploy.ClassRedeployDetail）。
    /// 调拨单的每条商品在库存明细账中记为调出仓库的调拨出库和调入仓库的调拨入库（按调拨金额），
    /// 表头或商品变化时由 RebookRedeploy 重新记入。
    /// </summary>
    public class ClassRedeploy
    {
        public DataSet RedeployListDS = new DataSet();
        /// <summary>
        /// Kept aligned with the rows of RedeployListDS: every method that adds or removes a header
        /// row does the same here at the same index.
        /// </summary>
        public ArrayList RedeployDetail = new ArrayList();

        /// <summary>
        /// 重新记入一张调拨单的库存明细账（拼在同一条命令中，与前面的修改一起执行），参数 @p0 为调拨单编号。
        /// </summary>
        public const string RebookRedeploy =
            " delete from 库存明细账 where 单据编号 = @p0 and 单据类型 in ('调拨出库', '调拨入库');" +
            " insert into 库存明细账 (日期, 单据类型, 单据编号, 单内序号, 商品内码, 仓库, 数量, 金额)" +
            " select h.调拨日期, '调拨出库', h.调拨单编号, d.单内序号, d.商品内码, h.调出仓库, -d.调拨数量, -d.调拨金额" +
            " from 调拨单 h join 调拨单明细 d on d.调拨单编号 = h.调拨单编号 where h.调拨单编号 = @p0;" +
            " insert into 库存明细账 (日期, 单据类型, 单据编号, 单内序号, 商品内码, 仓库, 数量, 金额)" +
            " select h.调拨日期, '调拨入库', h.调拨单编号, d.单内序号, d.商品内码, h.调入仓库, d.调拨数量, d.调拨金额" +
            " from 调拨单 h join 调拨单明细 d on d.调拨单编号 = h.调拨单编号 where h.调拨单编号 = @p0;";

        public bool Load(ref string ErrorMessage)
        {
            try
            {
                RedeployListDS = ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "select 调拨单编号, 调拨日期, 调出仓库, 调入仓库, 总金额, 经手人, 备注 from 调拨单 order by 调拨日期, 调拨单编号");
                // A fresh list is built, so old detail objects are dropped and the indexes match
                // the newly loaded rows again.
                RedeployDetail = new ArrayList();
                foreach (DataRow Row in RedeployListDS.Tables[0].Rows)
                {
                    RedeployDetail.Add(new ClassLibraryOperation.Redeploy.ClassRedeployDetail(Row["调拨单编号"].ToString()));
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        /// <summary>
        /// 调拨单在 RedeployListDS 中的行号，没有时为 -1。
        /// </summary>
        public int GetRowNumber(string RedeployID)
        {
            // The Tables.Count check returns -1 before any Load has run instead of touching a
            // missing table. The comparison ignores case and surrounding spaces.
            for (int Row = 0; RedeployListDS.Tables.Count > 0 && Row < RedeployListDS.Tables[0].Rows.Count; Row++)
            {
                if (RedeployListDS.Tables[0].Rows[Row]["调拨单编号"].ToString().Trim().ToUpper() == RedeployID.Trim().ToUpper())
                {
                    return Row;
                }
            }
            return -1;
        }

        public bool Add(string RedeployID, DateTime RedeployDate, string FromWarehouse, string ToWarehouse, string Staff, string Memo, ref string ErrorMessage)
        {
            // Loads first when nothing is cached, because the new header is appended to Tables[0]
            // below.
            if (RedeployListDS.Tables.Count == 0 && !Load(ref ErrorMessage))
            {
                return false;
            }
            try
            {
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString,
                    "insert into 调拨单 (调拨单编号, 调拨日期, 调出仓库, 调入仓库, 总金额, 经手人, 备注) values (@p0, @p1, @p2, @p3, 0, @p4, @p5)",
                    RedeployID, RedeployDate, FromWarehouse, ToWarehouse, Staff, Memo);
            }
            catch (Exception ex)
            {
                // A unique-key failure adds a readable message before the raw database text; both
                // are appended.
                if (ex.Message.IndexOf("UNIQUE") >= 0)
                {
                    ErrorMessage += "违反了 PRIMARY KEY 约束 'PK_调拨单'：调拨单编号 “" + RedeployID + "” 已经存在。\n";
                }
                ErrorMessage += ex.Message + "\n";
                return false;
            }
            // The cached row mirrors the insert, including the starting total of 0. A detail
            // object is added at the same index.
            RedeployListDS.Tables[0].Rows.Add(RedeployID, RedeployDate, FromWarehouse, ToWarehouse, 0, Staff, Memo);
            RedeployDetail.Add(new ClassLibraryOperation.Redeploy.ClassRedeployDetail(RedeployID));
            return true;
        }

        public bool Update(string RedeployID, DateTime RedeployDate, string FromWarehouse, string ToWarehouse, decimal TotalMoney, string Staff, string Memo, ref string ErrorMessage)
        {
            try
            {
                // Rebooking in the same batch makes the ledger use the new values. For example,
                // changing 调入仓库 from A to B removes the 调拨入库 entries for A and inserts them again
                // for B.
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString,
                    "begin; update 调拨单 set 调拨日期 = @p1, 调出仓库 = @p2, 调入仓库 = @p3, 总金额 = @p4, 经手人 = @p5, 备注 = @p6 where 调拨单编号 = @p0;" +
                    RebookRedeploy + " commit;",
                    RedeployID, RedeployDate, FromWarehouse, ToWarehouse, TotalMoney, Staff, Memo);
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
            // If the order is not in the cache, the database is still updated and true is
            // returned.
            int Row = GetRowNumber(RedeployID);
            if (Row >= 0)
            {
                DataRow aRow = RedeployListDS.Tables[0].Rows[Row];
                aRow["调拨日期"] = RedeployDate;
                aRow["调出仓库"] = FromWarehouse;
                aRow["调入仓库"] = ToWarehouse;
                aRow["总金额"] = TotalMoney;
                aRow["经手人"] = Staff;
                aRow["备注"] = Memo;
            }
            return true;
        }

        /// <summary>
        /// 删除调拨单、它的商品和库存明细账记录。
        /// </summary>
        public bool Delete(string RedeployID, ref string ErrorMessage)
        {
            try
            {
                // The items and the header are deleted before RebookRedeploy runs, so its join
                // finds nothing and the rebook only removes this order's ledger entries.
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString,
                    "begin; delete from 调拨单明细 where 调拨单编号 = @p0; delete from 调拨单 where 调拨单编号 = @p0;" + RebookRedeploy + " commit;",
                    RedeployID);
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
            int Row = GetRowNumber(RedeployID);
            if (Row >= 0)
            {
                RedeployListDS.Tables[0].Rows.RemoveAt(Row);
                // Removed at the same index to keep RedeployDetail aligned with the rows.
                RedeployDetail.RemoveAt(Row);
            }
            return true;
        }

        public bool RedeployIDExist(string RedeployID, ref string ErrorMessage)
        {
            try
            {
                object Count = ClassDataBase.Scalar(ClassStaticData.LocalConnectionString,
                    "select count(*) from 调拨单 where upper(trim(调拨单编号)) = upper(trim(@p0))", RedeployID);
                return Convert.ToInt32(Count) > 0;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                // On error false is returned, so callers must read ErrorMessage to tell 'not
                // found' from 'failed'. GetNewRedeployID does this with its own Error string.
                return false;
            }
        }

        /// <summary>
        /// 新调拨单编号：DB + 当天日期 + 三位流水号，如 DB20240105001。
        /// </summary>
        public string GetNewRedeployID(ref string ErrorMessage)
        {
            string Prefix = "DB" + ClassStaticData.GetServerDateTime().ToString("yyyyMMdd");
            // Tries 001 to 999 in order and returns the first unused number. For example, with 001
            // and 002 taken that day, the result ends in 003.
            for (int Number = 1; Number < 1000; Number++)
            {
                string Error = "";
                bool Exist = RedeployIDExist(Prefix + Number.ToString("000"), ref Error);
                if (Error != "")
                {
                    ErrorMessage += Error;
                    return "";
                }
                if (!Exist)
                {
                    return Prefix + Number.ToString("000");
                }
            }
            ErrorMessage += "今天的调拨单编号已经用完，请输入调拨单编号。\n";
            return "";
        }
    }
}
