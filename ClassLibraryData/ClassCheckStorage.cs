/*
 * Manages stocktake sheets in table 盘点表 and their lines in 盘点表详细信息. Load fills CheckStorageListDS
 * and builds one detail object per row, so CheckStorageDetail[i] belongs to row i; Add keeps that
 * pairing by appending to both. GetNewCheckStorageID and CheckStorageIDExist produce and check
 * sheet numbers, and LoadCheckStorageDetail returns lines in a fixed-column table. Book posts the
 * gain or loss of unbooked lines to the stock ledger 库存明细账, valued at the unit cost on the sheet
 * date.
 */
using System;
using System.Collections;
using System.Data;

namespace ClassLibraryData
{
    /// <summary>
    /// 盘点表：表头缓存 CheckStorageListDS，与其各行对应的明细对象 CheckStorageDetail（ClassLibraryOperation.MerchandiseStorage.ClassCheckStorageDetail）。
    /// 列表含开门盘点和关门盘点两种盘点表，由盘点类型区分。
    /// </summary>
    public class ClassCheckStorage
    {
        public DataSet CheckStorageListDS = new DataSet();
        /// <summary>
        /// Parallel to the rows of CheckStorageListDS.Tables[0]: index i of one matches index i of
        /// the other.
        /// </summary>
        public ArrayList CheckStorageDetail = new ArrayList();

        /// <summary>
        /// 装载全部盘点表（按盘点日期排序），并为每一行建立明细对象。
        /// </summary>
        public bool Load(ref string ErrorMessage)
        {
            try
            {
                CheckStorageListDS = ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "select 盘点表编号, 盘点日期, 盘点类型, 仓库, 经手人 from 盘点表 order by 盘点日期, 盘点表编号");
                // A fresh list replaces the old one, so it never holds objects from an earlier
                // load alongside the new rows.
                CheckStorageDetail = new ArrayList();
                foreach (DataRow Row in CheckStorageListDS.Tables[0].Rows)
                {
                    CheckStorageDetail.Add(new ClassLibraryOperation.MerchandiseStorage.ClassCheckStorageDetail(Row["盘点表编号"].ToString()));
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        public bool Add(string CheckStorageID, DateTime CheckStorageDate, string CheckMode, string Warehouse, string Staff, ref string ErrorMessage)
        {
            // Loads first when nothing has been loaded, so Tables[0] exists for the row appended
            // below. A failed load stops Add before anything is written.
            if (CheckStorageListDS.Tables.Count == 0 && !Load(ref ErrorMessage))
            {
                return false;
            }
            try
            {
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString,
                    "insert into 盘点表 (盘点表编号, 盘点日期, 盘点类型, 仓库, 经手人) values (@p0, @p1, @p2, @p3, @p4)",
                    CheckStorageID, CheckStorageDate, CheckMode, Warehouse, Staff);
            }
            catch (Exception ex)
            {
                // A uniqueness failure from SQLite gets a readable duplicate-number message placed
                // in front of the raw one.
                if (ex.Message.IndexOf("UNIQUE") >= 0)
                {
                    ErrorMessage += "违反了 PRIMARY KEY 约束 'PK_盘点表'：盘点表编号 “" + CheckStorageID + "” 已经存在。\n";
                }
                ErrorMessage += ex.Message + "\n";
                return false;
            }
            // The row and the detail object are appended only after the insert succeeds. This
            // keeps the cache, the detail list and the database in step without a reload.
            DataRow NewRow = CheckStorageListDS.Tables[0].NewRow();
            NewRow["盘点表编号"] = CheckStorageID;
            NewRow["盘点日期"] = CheckStorageDate;
            NewRow["盘点类型"] = CheckMode;
            NewRow["仓库"] = Warehouse;
            NewRow["经手人"] = Staff;
            CheckStorageListDS.Tables[0].Rows.Add(NewRow);
            CheckStorageDetail.Add(new ClassLibraryOperation.MerchandiseStorage.ClassCheckStorageDetail(CheckStorageID));
            return true;
        }

        public bool CheckStorageIDExist(string CheckStorageID, ref string ErrorMessage)
        {
            try
            {
                object Count = ClassDataBase.Scalar(ClassStaticData.LocalConnectionString,
                    "select count(*) from 盘点表 where upper(trim(盘点表编号)) = upper(trim(@p0))", CheckStorageID);
                return Convert.ToInt32(Count) > 0;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        /// <summary>
        /// 新盘点表编号：PD + 当天日期 + 三位流水号，如 PD20240105001。
        /// </summary>
        public string GetNewCheckStorageID(ref string ErrorMessage)
        {
            // The date comes from ClassStaticData.GetServerDateTime, not the local clock.
            string Prefix = "PD" + ClassStaticData.GetServerDateTime().ToString("yyyyMMdd");
            // Tries suffixes 001 to 999 in order and returns the first unused one: if 001 and 002
            // exist, the result ends in 003.
            for (int Number = 1; Number < 1000; Number++)
            {
                string NewID = Prefix + Number.ToString("000");
                // A separate message string lets the loop tell a failed lookup from a free number.
                // The first failure ends the search with an empty result.
                string Error = "";
                bool Exist = CheckStorageIDExist(NewID, ref Error);
                if (Error != "")
                {
                    ErrorMessage += Error;
                    return "";
                }
                if (!Exist)
                {
                    return NewID;
                }
            }
            // Reached only when all 999 numbers for the day are taken.
            ErrorMessage += "今天的盘点表编号已经用完，请输入盘点表编号。\n";
            return "";
        }

        /// <summary>
        /// 盘点表的明细（商品内码、商品名称、计量单位、条形码、账面数量、盘点数量、盈亏数量、盘点状态、记账状态），
        /// 数量为 decimal。编号为 "" 时返回只有这些列的空表。
        /// </summary>
        public DataSet LoadCheckStorageDetail(string CheckStorageID, ref string ErrorMessage)
        {
            // The table is built with fixed columns before querying, so an empty or unknown id, or
            // a failed query, still gives the caller this shape.
            DataSet DS = new DataSet();
            DataTable Table = DS.Tables.Add("盘点表详细信息");
            Table.Columns.Add("商品内码", typeof(string));
            Table.Columns.Add("商品名称", typeof(string));
            Table.Columns.Add("计量单位", typeof(string));
            Table.Columns.Add("条形码", typeof(string));
            Table.Columns.Add("账面数量", typeof(decimal));
            Table.Columns.Add("盘点数量", typeof(decimal));
            Table.Columns.Add("盈亏数量", typeof(decimal));
            Table.Columns.Add("盘点状态", typeof(string));
            Table.Columns.Add("记账状态", typeof(string));
            try
            {
                // The left join keeps lines whose product is missing from 商品信息, with 条形码 as an
                // empty string.
                DataSet Rows = ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "select d.商品内码, d.商品名称, d.计量单位, ifnull(m.条形码, '') as 条形码, d.账面数量, d.盘点数量, d.盈亏数量, d.盘点状态, d.记账状态 " +
                    "from 盘点表详细信息 d left join 商品信息 m on m.商品内码 = d.商品内码 where d.盘点表编号 = @p0 order by d.商品名称",
                    CheckStorageID);
                foreach (DataRow Row in Rows.Tables[0].Rows)
                {
                    // Quantities go through Convert.ToDecimal, so the typed decimal columns get
                    // decimals whatever type SQLite returned.
                    Table.Rows.Add(Row["商品内码"].ToString(), Row["商品名称"], Row["计量单位"], Row["条形码"],
                        Convert.ToDecimal(Row["账面数量"]), Convert.ToDecimal(Row["盘点数量"]), Convert.ToDecimal(Row["盈亏数量"]),
                        Row["盘点状态"], Row["记账状态"]);
                }
            }
            catch (Exception ex)
            {
                // Errors are only appended; rows added before the failure stay in the returned
                // table.
                ErrorMessage += ex.Message + "\n";
            }
            return DS;
        }

        /// <summary>
        /// 记账：把盘点表中尚未记账的商品的盈亏数量记入库存明细账（盈为盘点报盈入库，亏为盘点报亏出库，
        /// 金额按盘点日期该店铺/仓库的单位成本），并把这些商品设为已记账。返回记账的商品数。
        /// </summary>
        public int Book(string CheckStorageID, ref string ErrorMessage)
        {
            int Count = 0;
            try
            {
                DataSet Head = ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "select 盘点日期, 仓库 from 盘点表 where 盘点表编号 = @p0", CheckStorageID);
                // -1 marks failure, while 0 is a valid result meaning nothing was left to book.
                if (Head.Tables[0].Rows.Count == 0)
                {
                    ErrorMessage += "盘点表 “" + CheckStorageID + "” 不存在。\n";
                    return -1;
                }
                DateTime CheckDate = Convert.ToDateTime(Head.Tables[0].Rows[0]["盘点日期"]);
                string Warehouse = Head.Tables[0].Rows[0]["仓库"].ToString();
                // Only lines not yet marked 已记账 are read, so running Book again does not post the
                // same line twice.
                DataSet Lines = ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "select 商品内码, 盈亏数量 from 盘点表详细信息 where 盘点表编号 = @p0 and 记账状态 <> '已记账'", CheckStorageID);
                foreach (DataRow Line in Lines.Tables[0].Rows)
                {
                    string MerchandiseID = Line["商品内码"].ToString();
                    decimal Surplus = Convert.ToDecimal(Line["盈亏数量"]);
                    decimal UnitCost = 0, Amount = 0;
                    // Unit cost is taken for this warehouse and product as of the sheet date. A
                    // failure returns -1, and lines booked earlier in this call stay booked.
                    if (!ClassStaticData.MerchandiseStorage.GetOneMerchandiseStorageBalance(Warehouse, MerchandiseID, CheckDate, ref UnitCost, ref Amount, ref ErrorMessage))
                    {
                        return -1;
                    }
                    string Sql = "update 盘点表详细信息 set 记账状态 = '已记账' where 盘点表编号 = @p0 and 商品内码 = @p1;";
                    // A zero difference only marks the line as booked. Otherwise begin and commit
                    // wrap the status update and the ledger insert, so both are written together.
                    if (Surplus != 0)
                    {
                        Sql = "begin; " + Sql + " insert into 库存明细账 (日期, 单据类型, 单据编号, 商品内码, 仓库, 数量, 金额) " +
                            "values (@p2, @p3, @p0, @p1, @p4, @p5, @p6); commit;";
                    }
                    // The same seven parameters are bound in both cases. Quantity keeps its sign,
                    // and the amount is rounded to two places with Math.Round's default to-even
                    // rule: -3 × 2.555 = -7.665 gives -7.66.
                    ClassDataBase.Execute(ClassStaticData.LocalConnectionString, Sql, CheckStorageID, MerchandiseID, CheckDate,
                        Surplus > 0 ? "盘点报盈入库" : "盘点报亏出库", Warehouse, Surplus, Math.Round(Surplus * UnitCost, 2));
                    Count++;
                }
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return -1;
            }
            return Count;
        }
    }
}
