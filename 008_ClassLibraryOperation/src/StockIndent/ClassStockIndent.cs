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
                using (SqliteConnection conn = ClassDataBase.Open(ClassStaticData.LocalConnectionString))
                using (SqliteTransaction transaction = conn.BeginTransaction())
                {
                    string id = NewID(conn, transaction, "DH", "进货订单", "进货订单编号");
                    Execute(conn, transaction, "insert into 进货订单 (进货订单编号, 订货日期, 供货商, 经手人, 备注) values (@p0, @p1, @p2, @p3, @p4)",
                        id, IndentDate, Vendor, Staff, Memo);
                    for (int i = 0; i < Detail.Rows.Count; i++)
                    {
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
                using (SqliteConnection conn = ClassDataBase.Open(ClassStaticData.LocalConnectionString))
                using (SqliteTransaction transaction = conn.BeginTransaction())
                {
                    string id = NewID(conn, transaction, "JH", "进货单", "进货单编号");
                    if (Execute(conn, transaction,
                        "insert into 进货单 (进货单编号, 进货日期, 业务类型, 供货商, 总金额, 付款金额, 结算状态, 货款支出账户, 经手人, 备注) " +
                        "select @p0, @p1, '进货', 供货商, (select ifnull(sum(订货数量 * 进货单价), 0) from 进货订单明细 where 进货订单编号 = @p2), 0, '', '', 经手人, '由进货订单' || @p2 || '生成' " +
                        "from 进货订单 where 进货订单编号 = @p2 and 进货单编号 = ''", id, StockDate, IndentID) == 0)
                    {
                        ErrorMessage += "进货订单“" + IndentID + "”不存在或已经生成了进货单。\n";
                        return false;
                    }
                    Execute(conn, transaction,
                        "insert into 进货单明细 (进货单编号, 单内序号, 商品内码, 商品名称, 计量单位, 进货单价, 进货数量, 金额, 仓库, 序列号) " +
                        "select @p0, 单内序号, 商品内码, 商品名称, 计量单位, 进货单价, 订货数量, 订货数量 * 进货单价, 仓库, '' from 进货订单明细 where 进货订单编号 = @p1",
                        id, IndentID);
                    Execute(conn, transaction,
                        "insert into 库存明细账 (日期, 单据类型, 单据编号, 单内序号, 商品内码, 仓库, 数量, 金额) " +
                        "select @p1, '进货入库', @p0, 单内序号, 商品内码, 仓库, 进货数量, 金额 from 进货单明细 where 进货单编号 = @p0",
                        id, StockDate);
                    Execute(conn, transaction,
                        "insert into 往来账目 (往来单位名称, 日期, 账目类型, 单据类型, 单据编号, 金额) " +
                        "select 供货商, 进货日期, '应付', '进货单', 进货单编号, 总金额 - 付款金额 from 进货单 where 进货单编号 = @p0",
                        id);
                    Execute(conn, transaction, "update 进货订单 set 进货单编号 = @p0 where 进货订单编号 = @p1", id, IndentID);
                    transaction.Commit();
                    StockID = id;
                }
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
            string prefix = Prefix + DateTime.Now.ToString("yyyyMMdd");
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
                for (int i = 0; i < args.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, args[i]);
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
