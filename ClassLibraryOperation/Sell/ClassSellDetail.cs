/*
 * Stores the lines of one sales bill and keeps two derived records in step with them: each line's
 * stock ledger entry, costed at the warehouse's average cost, and the bill header's totals. Add
 * and Update write the line first, and then BookStorage rereads it from the database to rebook its
 * entry. Add and Delete then run UpdateTotalMoney. Add and Delete finish by reloading
 * SellDetailListDS, while Update patches the loaded rows in place.
 */
using System;
using System.Data;
using ClassLibraryData;

namespace ClassLibraryOperation.Sell
{
    /// <summary>
    /// 一张销售单的明细行。数量和金额按正数保存（退货单也一样）；
    /// 每行是库存明细账中的一笔出入库：销售出库 -数量，退货入库 +数量，金额按该商品在该仓库的平均成本计。
    /// </summary>
    public class ClassSellDetail
    {
        public string SellID = "";
        public DataSet SellDetailListDS = new DataSet();

        // 本单一行商品在库存明细账中的记录
        private const string LedgerDeleteSQL = "delete from 库存明细账 where 单据编号 = @p0 and 单内序号 = @p1 and 单据类型 in ('销售出库', '退货入库')";

        public ClassSellDetail(string sellID)
        {
            SellID = sellID;
        }

        /// <summary>
        /// 从数据库重新装载本单的明细，按单内序号排序。
        /// </summary>
        public bool Load(ref string ErrorMessage)
        {
            try
            {
                SellDetailListDS = ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "select 单内序号, 商品内码, 商品名称, 计量单位, 零售价, 销售单价, 销售数量, 金额, 仓库, 序列号 from 销售单明细 where 销售单编号 = @p0 order by 单内序号", SellID);
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 新增一行商品，并记入库存明细账；表头的总金额随之变化。
        /// </summary>
        public bool Add(int Number, string MerchandiseID, string MerchandiseName, string Unit, decimal RetailPrice, decimal SellPrice, decimal Amount, decimal Money, string Warehouse, string SerialNumbers, ref string ErrorMessage)
        {
            try
            {
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString,
                    "insert into 销售单明细 (销售单编号, 单内序号, 商品内码, 商品名称, 计量单位, 零售价, 销售单价, 销售数量, 金额, 仓库, 序列号) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10)",
                    SellID, Number, MerchandiseID, MerchandiseName, Unit, RetailPrice, SellPrice, Amount, Money, Warehouse, SerialNumbers);
                BookStorage(Number);
                UpdateTotalMoney();
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message;
                return false;
            }
            return Load(ref ErrorMessage);
        }

        /// <summary>
        /// 删除一行商品及其库存明细账记录；表头的总金额随之变化。
        /// </summary>
        public bool Delete(int Number, ref string ErrorMessage)
        {
            try
            {
                // The detail row and its ledger entry are removed in one transaction; the later
                // lines keep their numbers.
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString, "BEGIN;" +
                    "delete from 销售单明细 where 销售单编号 = @p0 and 单内序号 = @p1;" +
                    LedgerDeleteSQL + ";COMMIT;", SellID, Number);
                UpdateTotalMoney();
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message;
                return false;
            }
            return Load(ref ErrorMessage);
        }

        // 表头的总金额 = 各行金额之和（退货单为负数）；收款金额等于原总金额时随之变化，资金明细账随之重记
        private void UpdateTotalMoney()
        {
            // In an update every right-hand side sees the old row, so 收款金额 is compared with the
            // old 总金额. With a total of 100 and 100 received, adding a 50 line sets both to 150,
            // while 80 received stays 80. On a return bill the total becomes -150.
            string total = "(case when 业务类型 = '退货' then -1 else 1 end) * (select ifnull(sum(金额), 0) from 销售单明细 where 销售单编号 = @p0)";
            ClassDataBase.Execute(ClassStaticData.LocalConnectionString,
                "update 销售单 set 收款金额 = case when 收款金额 = 总金额 then " + total + " else 收款金额 end, 总金额 = " + total + " where 销售单编号 = @p0;" + ClassSell.AccountBookSQL, SellID);
        }

        public bool Update(int Number, string MerchandiseID, string MerchandiseName, string Unit, decimal RetailPrice, decimal SellPrice, decimal Amount, decimal Money, string SerialNumbers, out string ErrorMessage)
        {
            ErrorMessage = "";
            try
            {
                string conn = ClassStaticData.LocalConnectionString;
                int n = ClassDataBase.Execute(conn,
                    "update 销售单明细 set 商品内码 = @p2, 商品名称 = @p3, 计量单位 = @p4, 零售价 = @p5, 销售单价 = @p6, 销售数量 = @p7, 金额 = @p8, 序列号 = @p9 where 销售单编号 = @p0 and 单内序号 = @p1",
                    SellID, Number, MerchandiseID, MerchandiseName, Unit, RetailPrice, SellPrice, Amount, Money, SerialNumbers);
                // Zero changed rows means the bill has no such line, and then nothing else is
                // touched.
                if (n == 0)
                {
                    ErrorMessage = "销售单“" + SellID + "”中没有第 " + Number + " 行商品。";
                    return false;
                }
                BookStorage(Number);

                // The loaded copy is edited in place instead of reloaded; the warehouse column is
                // not among the changed fields.
                DataRow[] rows = SellDetailListDS.Tables.Count > 0 ? SellDetailListDS.Tables[0].Select("单内序号 = " + Number) : new DataRow[0];
                foreach (DataRow row in rows)
                {
                    row["商品内码"] = MerchandiseID;
                    row["商品名称"] = MerchandiseName;
                    row["计量单位"] = Unit;
                    row["零售价"] = RetailPrice;
                    row["销售单价"] = SellPrice;
                    row["销售数量"] = Amount;
                    row["金额"] = Money;
                    row["序列号"] = SerialNumbers;
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message;
                return false;
            }
        }

        // 库存明细账：重写本行的出入库记录
        private void BookStorage(int Number)
        {
            string conn = ClassStaticData.LocalConnectionString;
            // Rows[0] throws when the line is missing, and the caller's catch turns that into a
            // false result.
            DataRow line = ClassDataBase.Query(conn,
                "select d.商品内码, d.仓库, d.销售数量, s.业务类型, s.销售日期 from 销售单明细 d join 销售单 s on s.销售单编号 = d.销售单编号 where d.销售单编号 = @p0 and d.单内序号 = @p1",
                SellID, Number).Tables[0].Rows[0];
            string merchandiseID = line["商品内码"].ToString();
            string warehouse = line["仓库"].ToString();
            bool isReturn = line["业务类型"].ToString() == "退货";
            decimal quantity = Convert.ToDecimal(line["销售数量"]);
            // Sales leave stock, so their quantity turns negative; return lines stay positive.
            if (!isReturn)
                quantity = -quantity;

            // The line's old entry is removed before the balance is read, so the average cost
            // leaves out this line's own earlier booking.
            ClassDataBase.Execute(conn, LedgerDeleteSQL, SellID, Number);

            // 平均成本 = 该仓库中该商品的库存金额 / 库存数量；没有库存时用参考进价
            DataRow balance = ClassDataBase.Query(conn, "select sum(数量) as 数量, sum(金额) as 金额 from 库存明细账 where 商品内码 = @p0 and 仓库 = @p1",
                merchandiseID, warehouse).Tables[0].Rows[0];
            decimal cost;
            // With 10 units worth 55 in stock, the cost is 5.5. When there are no entries (a null
            // sum) or the balance is zero or less, 参考进价 is used instead, or 0 for an unknown
            // product.
            if (balance["数量"] != DBNull.Value && Convert.ToDecimal(balance["数量"]) > 0)
                cost = Convert.ToDecimal(balance["金额"]) / Convert.ToDecimal(balance["数量"]);
            else
                cost = Convert.ToDecimal(ClassDataBase.Scalar(conn, "select ifnull((select 参考进价 from 商品信息 where 商品内码 = @p0), 0)", merchandiseID));

            // Selling 3 units at a cost of 5.5 books -3 and -16.50; Math.Round rounds midpoints to
            // the even digit.
            ClassDataBase.Execute(conn,
                "insert into 库存明细账 (日期, 单据类型, 单据编号, 单内序号, 商品内码, 仓库, 数量, 金额) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                Convert.ToDateTime(line["销售日期"]), isReturn ? "退货入库" : "销售出库", SellID, Number, merchandiseID, warehouse, quantity, Math.Round(quantity * cost, 2));
        }
    }
}
