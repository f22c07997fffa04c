/*
 * Keeps the lines of one purchase bill in StockDetailListDS and mirrors each line as one stock
 * ledger entry. Add and Update run through Write, which parses the expiry date, runs the detail
 * statement and its ledger statements in one BEGIN/COMMIT script, and then reloads. Delete runs
 * its own script and then reloads. RowCount and TotalMoney both come from the last Load.
 */
using System;
using System.Data;

namespace ClassLibraryOperation.Stock
{
    /// <summary>
    /// 一张进货单（退货单）的明细行：StockDetailListDS 按单内序号排列。
    /// </summary>
    public class ClassStockDetail
    {
        public string StockID = "";
        private DataSet stockDetailListDS = new DataSet();
        /// <summary>
        /// Set to the loaded row count by each successful Load.
        /// </summary>
        private int rowCount = 0;

        public ClassStockDetail()
        {
        }

        public ClassStockDetail(string stockID)
        {
            StockID = stockID;
        }

        public DataSet StockDetailListDS
        {
            get { return stockDetailListDS; }
            set { stockDetailListDS = value; }
        }

        public int RowCount
        {
            get { return rowCount; }
            set { rowCount = value; }
        }

        private static string Conn { get { return ClassLibraryData.ClassStaticData.LocalConnectionString; } }

        // 一行商品在库存明细账中的记录：进货入库（数量为正），退货出库（退货的数量为负）；日期取进货单日期，表头尚未保存时取当前时间
        private const string LedgerInsertSQL =
            "INSERT INTO 库存明细账 (日期, 单据类型, 单据编号, 单内序号, 商品内码, 仓库, 数量, 金额) " +
            "VALUES (COALESCE((SELECT 进货日期 FROM 进货单 WHERE 进货单编号=@p0), @p11), CASE WHEN CAST(@p6 AS REAL)<0 THEN '退货出库' ELSE '进货入库' END, @p0, @p1, @p2, @p8, @p6, @p7);";
        /// <summary>
        /// Update runs this before LedgerInsertSQL, so the line's previous entry is replaced rather
        /// than duplicated.
        /// </summary>
        private const string LedgerDeleteSQL = "DELETE FROM 库存明细账 WHERE 单据编号=@p0 AND 单内序号=@p1 AND 单据类型 IN ('进货入库','退货出库');";

        public bool Load(ref string ErrorMessage)
        {
            try
            {
                stockDetailListDS = ClassLibraryData.ClassDataBase.Query(Conn,
                    "SELECT 单内序号, 商品内码, 商品名称, 计量单位, 进货单价, 进货数量, 金额, 仓库, 序列号, 到期日期 FROM 进货单明细 WHERE 进货单编号=@p0 ORDER BY 单内序号", StockID);
                rowCount = stockDetailListDS.Tables[0].Rows.Count;
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message + "\n";
                return false;
            }
        }

        public bool Add(int Number, string MerchandiseID, string MerchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, string Warehouse, string SerialNumbers, string DateOfExpiry, ref string ErrorMessage)
        {
            return Write("INSERT INTO 进货单明细 (进货单编号, 单内序号, 商品内码, 商品名称, 计量单位, 进货单价, 进货数量, 金额, 仓库, 序列号, 到期日期) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10);" + LedgerInsertSQL,
                Number, MerchandiseID, MerchandiseName, Unit, Price, Amount, Money, Warehouse, SerialNumbers, DateOfExpiry, ref ErrorMessage);
        }

        public bool Update(int Number, string MerchandiseID, string MerchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, string Warehouse, string SerialNumbers, string DateOfExpiry, ref string ErrorMessage)
        {
            // The ledger entry is deleted and written again after the row update, so it picks up
            // the changed quantity, amount, warehouse and bill date.
            return Write("UPDATE 进货单明细 SET 商品内码=@p2, 商品名称=@p3, 计量单位=@p4, 进货单价=@p5, 进货数量=@p6, 金额=@p7, 仓库=@p8, 序列号=@p9, 到期日期=@p10 WHERE 进货单编号=@p0 AND 单内序号=@p1;" + LedgerDeleteSQL + LedgerInsertSQL,
                Number, MerchandiseID, MerchandiseName, Unit, Price, Amount, Money, Warehouse, SerialNumbers, DateOfExpiry, ref ErrorMessage);
        }

        private bool Write(string sql, int Number, string MerchandiseID, string MerchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, string Warehouse, string SerialNumbers, string DateOfExpiry, ref string ErrorMessage)
        {
            try
            {
                // A null or blank DateOfExpiry stores NULL. Unparseable text throws before
                // anything runs, so the call returns false with nothing written.
                object expiry = DBNull.Value;
                if (DateOfExpiry != null && DateOfExpiry.Trim() != "")
                    expiry = DateTime.Parse(DateOfExpiry);
                // The arguments bind as @p0 to @p11 in order: @p0 is StockID, @p1 Number, @p6 the
                // quantity, @p7 the amount, @p8 the warehouse, @p10 the expiry, and @p11 the
                // current time that LedgerInsertSQL falls back to.
                ClassLibraryData.ClassDataBase.Execute(Conn, "BEGIN;" + sql + "COMMIT;",
                    StockID, Number, MerchandiseID, MerchandiseName, Unit, Price, Amount, Money, Warehouse, SerialNumbers, expiry, DateTime.Now);
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message + "\n";
                return false;
            }
            return Load(ref ErrorMessage);
        }

        /// <summary>
        /// 删除一行商品及其库存记录，其后各行的单内序号依次减一。
        /// </summary>
        public bool Delete(int Number, ref string ErrorMessage)
        {
            try
            {
                // 先改为负数再取反，避免重编号时与主键冲突
                ClassLibraryData.ClassDataBase.Execute(Conn, "BEGIN;" +
                    "DELETE FROM 进货单明细 WHERE 进货单编号=@p0 AND 单内序号=@p1;" + LedgerDeleteSQL +
                    "UPDATE 进货单明细 SET 单内序号=1-单内序号 WHERE 进货单编号=@p0 AND 单内序号>@p1;" +
                    "UPDATE 进货单明细 SET 单内序号=-单内序号 WHERE 进货单编号=@p0 AND 单内序号<0;" +
                    "UPDATE 库存明细账 SET 单内序号=单内序号-1 WHERE 单据编号=@p0 AND 单内序号>@p1 AND 单据类型 IN ('进货入库','退货出库');" +
                    "COMMIT;", StockID, Number);
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message + "\n";
                return false;
            }
            return Load(ref ErrorMessage);
        }

        /// <summary>
        /// 各行金额之和（退货为负）。
        /// </summary>
        public decimal TotalMoney()
        {
            // Sums the loaded 金额 values, so the result reflects the database only as of the last
            // Load.
            decimal total = 0;
            if (stockDetailListDS.Tables.Count > 0)
                foreach (DataRow row in stockDetailListDS.Tables[0].Rows)
                    total += Convert.ToDecimal(row["金额"]);
            return total;
        }
    }
}
