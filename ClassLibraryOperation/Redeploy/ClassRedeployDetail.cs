/*
 * Keeps the detail lines of one transfer bill in a DataSet and writes each change straight to the
 * database. Add, Update and Delete each build a statement that opens with begin. Save appends
 * ClassRedeploy.RebookRedeploy, then recomputes the bill's 总金额 from its lines and commits, all as
 * one script with shared parameters, and then reloads the DataSet through Load. GetNewNumber,
 * NumberExist and TotalMoney read only the loaded DataSet, so they match the database only as of
 * the last Load.
 */
using System;
using System.Data;
using ClassLibraryData;

namespace ClassLibraryOperation.Redeploy
{
    /// <summary>
    /// 一张调拨单的明细行（单内序号从 1 起连续编号）。每次增删改即保存，并重新记入该单的库存明细账；
    /// RedeployDetailListDS 随之重新装载。
    /// </summary>
    public class ClassRedeployDetail
    {
        public string RedeployID = "";
        public DataSet RedeployDetailListDS = new DataSet();

        public ClassRedeployDetail(string redeployID)
        {
            RedeployID = redeployID;
        }

        public bool Load(ref string ErrorMessage)
        {
            try
            {
                RedeployDetailListDS = ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "select 单内序号, 商品内码, 商品名称, 计量单位, 调拨单价, 调拨数量, 调拨金额 from 调拨单明细 where 调拨单编号 = @p0 order by 单内序号",
                    RedeployID);
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        /// <summary>
        /// The next number is one above the highest loaded number, not the row count. Loaded
        /// numbers 1, 2 and 5 give 6, and nothing loaded gives 1.
        /// </summary>
        public int GetNewNumber()
        {
            int Number = 0;
            if (RedeployDetailListDS.Tables.Count > 0)
            {
                foreach (DataRow Row in RedeployDetailListDS.Tables[0].Rows)
                {
                    Number = Math.Max(Number, Convert.ToInt32(Row["单内序号"]));
                }
            }
            return Number + 1;
        }

        public bool NumberExist(int Number)
        {
            // DataTable.Select filters the loaded rows; with no table loaded the answer is false.
            return RedeployDetailListDS.Tables.Count > 0 && RedeployDetailListDS.Tables[0].Select("单内序号 = " + Number).Length > 0;
        }

        public bool Add(int Number, string MerchandiseID, string MerchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, ref string ErrorMessage)
        {
            return Save("begin; insert into 调拨单明细 (调拨单编号, 单内序号, 商品内码, 商品名称, 计量单位, 调拨单价, 调拨数量, 调拨金额) " +
                "values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7);", Number, MerchandiseID, MerchandiseName, Unit, Price, Amount, Money, ref ErrorMessage);
        }

        public bool Update(int Number, string MerchandiseID, string MerchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, ref string ErrorMessage)
        {
            return Save("begin; update 调拨单明细 set 商品内码 = @p2, 商品名称 = @p3, 计量单位 = @p4, 调拨单价 = @p5, 调拨数量 = @p6, 调拨金额 = @p7 " +
                "where 调拨单编号 = @p0 and 单内序号 = @p1;", Number, MerchandiseID, MerchandiseName, Unit, Price, Amount, Money, ref ErrorMessage);
        }

        /// <summary>
        /// 删除第 Number 条商品，其后各条的序号依次减一。
        /// </summary>
        public bool Delete(int Number, ref string ErrorMessage)
        {
            return Save("begin; delete from 调拨单明细 where 调拨单编号 = @p0 and 单内序号 = @p1;" +
                " update 调拨单明细 set 单内序号 = 1 - 单内序号 where 调拨单编号 = @p0 and 单内序号 > @p1;" +
                " update 调拨单明细 set 单内序号 = -单内序号 where 调拨单编号 = @p0 and 单内序号 < 0;",
                Number, "", "", "", 0, 0, 0, ref ErrorMessage);
        }

        private bool Save(string Sql, int Number, string MerchandiseID, string MerchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, ref string ErrorMessage)
        {
            try
            {
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString, Sql + ClassRedeploy.RebookRedeploy +
                    " update 调拨单 set 总金额 = (select ifnull(sum(调拨金额), 0) from 调拨单明细 where 调拨单编号 = @p0) where 调拨单编号 = @p0; commit;",
                    RedeployID, Number, MerchandiseID, MerchandiseName, Unit, Price, Amount, Money);
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
            return Load(ref ErrorMessage);
        }

        public decimal TotalMoney()
        {
            decimal Total = 0;
            if (RedeployDetailListDS.Tables.Count > 0)
            {
                foreach (DataRow Row in RedeployDetailListDS.Tables[0].Rows)
                {
                    Total += Convert.ToDecimal(Row["调拨金额"]);
                }
            }
            return Total;
        }
    }
}
