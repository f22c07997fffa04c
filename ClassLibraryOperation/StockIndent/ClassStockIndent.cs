/*
 * Records purchase orders and turns them into purchase bills. AddStockIndent writes an order
 * header and its lines in one SQLite transaction, numbering the order through NewID on the same
 * connection and copying each line's name, unit and price from 商品信息. CreateStockBill later reads
 * an order that has no bill yet and creates the bill and its lines through ClassStaticData.Stock
 * and ClassStockDetail. It then stamps the new bill number on the order.
 */
using System;
using System.Data;
using ClassLibraryData;
using Mono.Data.Sqlite;

namespace ClassLibraryOperation.StockIndent
{
    /// <summary>
    /// 进货订单：订单（进货订单）与其商品（进货订单明细：商品、仓库、订货数量）；订单生成进货单。
    /// </summary>
    public class ClassStockIndent
    {
        /// <summary>
        /// 订单列表：进货订单编号, 订货日期, 供货商, 经手人, 备注, 进货单编号（尚未生成进货单时为空）。
        /// </summary>
        public static bool LoadStockIndentList(ref DataSet DS, ref string ErrorMessage)
        {
            try
            {
                DS = ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "select 进货订单编号, 订货日期, 供货商, 经手人, 备注, 进货单编号 from 进货订单 order by 订货日期, 进货订单编号");
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        /// <summary>
        /// 一张订单的商品：单内序号, 商品内码, 商品名称, 计量单位, 仓库, 订货数量, 进货单价。
        /// </summary>
        public static bool LoadStockIndentDetail(string IndentID, ref DataSet DS, ref string ErrorMessage)
        {
            try
            {
                DS = ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "select 单内序号, 商品内码, 商品名称, 计量单位, 仓库, 订货数量, 进货单价 from 进货订单明细 where 进货订单编号 = @p0 order by 单内序号", IndentID);
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        /// <summary>
        /// 保存新订单。Detail 的每行有 商品内码, 仓库, 订货数量；计量单位和进货单价（参考进价）取自商品信息。
        /// 订单编号为 DH + 日期 + 4 位当日序号。
        /// </summary>
        public static bool AddStockIndent(DateTime IndentDate, string Vendor, string Staff, string Memo, DataTable Detail, ref string IndentID, ref string ErrorMessage)
        {
            try
            {
                // If anything throws before Commit, disposing the uncommitted transaction rolls it
                // back, and IndentID keeps its incoming value.
                using (SqliteConnection conn = ClassDataBase.Open(ClassStaticData.LocalConnectionString))
                using (SqliteTransaction transaction = conn.BeginTransaction())
                {
                    // The date part of the number comes from the current clock, not from
                    // IndentDate.
                    string id = NewID(conn, transaction, "DH", "进货订单", "进货订单编号");
                    Execute(conn, transaction, "insert into 进货订单 (进货订单编号, 订货日期, 供货商, 经手人, 备注) values (@p0, @p1, @p2, @p3, @p4)",
                        id, IndentDate, Vendor, Staff, Memo);
                    for (int i = 0; i < Detail.Rows.Count; i++)
                    {
                        // The arguments bind as @p0 to @p4. A 商品内码 missing from 商品信息 selects
                        // nothing, so that line is not inserted and its number i + 1 stays unused.
                        Execute(conn, transaction,
                            "insert into 进货订单明细 (进货订单编号, 单内序号, 商品内码, 商品名称, 计量单位, 仓库, 订货数量, 进货单价) " +
                            "select @p0, @p1, 商品内码, 商品名称, 计量单位, @p3, @p4, 参考进价 from 商品信息 where 商品内码 = @p2",
                            id, i + 1, Detail.Rows[i]["商品内码"].ToString(), Detail.Rows[i]["仓库"].ToString(), Convert.ToDecimal(Detail.Rows[i]["订货数量"]));
                    }
                    transaction.Commit();
                    IndentID = id;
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
        /// 订单生成进货单：进货单（业务类型“进货”，尚未付款）和进货单明细，每行记库存明细账“进货入库”，
        /// 全单记供货商的应付往来账目；订单记下进货单编号。进货单编号为 JH + 日期 + 4 位当日序号。
        /// </summary>
        public static bool CreateStockBill(string IndentID, DateTime StockDate, ref string StockID, ref string ErrorMessage)
        {
            try
            {
                string conn = ClassStaticData.LocalConnectionString;
                // Only an order whose 进货单编号 is still blank qualifies, so an order already turned
                // into a bill is refused.
                DataTable indent = ClassDataBase.Query(conn, "select 供货商, 经手人 from 进货订单 where 进货订单编号 = @p0 and 进货单编号 = ''", IndentID).Tables[0];
                if (indent.Rows.Count == 0)
                {
                    ErrorMessage += "进货订单“" + IndentID + "”不存在或已经生成了进货单。\n";
                    return false;
                }
                DataTable lines = ClassDataBase.Query(conn, "select * from 进货订单明细 where 进货订单编号 = @p0 order by 单内序号", IndentID).Tables[0];
                decimal total = 0;
                foreach (DataRow line in lines.Rows)
                    total += Convert.ToDecimal(line["订货数量"]) * Convert.ToDecimal(line["进货单价"]);
                // 进货单、进货单明细及其库存和往来记录按进货单本身的规则写入
                string id = ClassStaticData.Stock.GetNewStockID("", ref ErrorMessage);
                if (id == "" || !ClassStaticData.Stock.Add(id, StockDate, "进货", indent.Rows[0]["供货商"].ToString(), total, "", 0, "", indent.Rows[0]["经手人"].ToString(), "由进货订单" + IndentID + "生成", ref ErrorMessage))
                    return false;
                ClassLibraryOperation.Stock.ClassStockDetail detail = new ClassLibraryOperation.Stock.ClassStockDetail(id);
                // The lines keep their order numbers. Each ClassStockDetail.Add commits its own
                // line together with its ledger entry, and a failing line returns false at once.
                foreach (DataRow line in lines.Rows)
                {
                    decimal amount = Convert.ToDecimal(line["订货数量"]);
                    decimal price = Convert.ToDecimal(line["进货单价"]);
                    if (!detail.Add(Convert.ToInt32(line["单内序号"]), line["商品内码"].ToString(), line["商品名称"].ToString(), line["计量单位"].ToString(),
                        price, amount, amount * price, line["仓库"].ToString(), "", "", ref ErrorMessage))
                        return false;
                }
                // The order is marked last, after the bill and all of its lines have been written.
                ClassDataBase.Execute(conn, "update 进货订单 set 进货单编号 = @p0 where 进货订单编号 = @p1", id, IndentID);
                StockID = id;
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        private static string NewID(SqliteConnection conn, SqliteTransaction transaction, string Prefix, string Table, string Column)
        {
            // The prefix is two letters plus yyyyMMdd, ten characters in all, so Substring(10)
            // takes the four-digit counter from the day's highest 14-character number. A highest
            // counter of 0007 yields 0008, and no number for today yields 0001.
            string prefix = Prefix + DateTime.Now.ToString("yyyyMMdd");
            // Running on the caller's transaction lets the lookup see rows already written inside
            // it.
            using (SqliteCommand cmd = new SqliteCommand("select max(" + Column + ") from " + Table + " where " + Column + " like @p0 and length(" + Column + ") = 14", conn, transaction))
            {
                cmd.Parameters.AddWithValue("@p0", prefix + "%");
                object max = cmd.ExecuteScalar();
                int number = 1;
                if (max != null && max != DBNull.Value)
                    number = int.Parse(max.ToString().Substring(10)) + 1;
                return prefix + number.ToString("0000");
            }
        }

        private static int Execute(SqliteConnection conn, SqliteTransaction transaction, string sql, params object[] args)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, conn, transaction))
            {
                // The arguments bind by position as @p0, @p1 and so on, matching the placeholders
                // in sql.
                for (int i = 0; i < args.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, args[i]);
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
