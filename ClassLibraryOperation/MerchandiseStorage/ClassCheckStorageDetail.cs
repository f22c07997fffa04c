/*
 * Holds the lines of one stock-check sheet, keyed by CheckStorageID, and a cached copy of them in
 * CheckStorageDetailListDS. Add, Update and Delete each write straight to 盘点表详细信息. After a
 * successful write they call Load, so the cache and the return value reflect the reload.
 * MerchandiseExist and GetChechedAmount read only the cache, so they see the state as of the last
 * Load.
 */
using System;
using System.Data;
using ClassLibraryData;

namespace ClassLibraryOperation.MerchandiseStorage
{
    /// <summary>
    /// 一张盘点表的明细行。增删改后 CheckStorageDetailListDS 随之更新（重新装载）。
    /// </summary>
    public class ClassCheckStorageDetail
    {
        public string CheckStorageID = "";
        /// <summary>
        /// Empty until Load succeeds; the lookups treat a DataSet with no tables as "no lines".
        /// </summary>
        public DataSet CheckStorageDetailListDS = new DataSet();

        public ClassCheckStorageDetail(string checkStorageID)
        {
            CheckStorageID = checkStorageID;
        }

        public bool Load(ref string ErrorMessage)
        {
            string Error = "";
            // Failure is signalled only by a non-empty Error string, not by an exception; the
            // cache is replaced only on success.
            DataSet DS = ClassStaticData.CheckStorage.LoadCheckStorageDetail(CheckStorageID, ref Error);
            if (Error != "")
            {
                ErrorMessage += Error;
                return false;
            }
            CheckStorageDetailListDS = DS;
            return true;
        }

        public bool Add(string MerchandiseID, string MerchandiseName, string Unit, decimal BookAmount, decimal CheckedAmount, decimal SurplusAmount, ref string ErrorMessage)
        {
            try
            {
                // New lines are always stored as counted and not yet posted.
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString,
                    "insert into 盘点表详细信息 (盘点表编号, 商品内码, 商品名称, 计量单位, 账面数量, 盘点数量, 盈亏数量, 盘点状态, 记账状态) " +
                    "values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, '已盘点', '未记账')",
                    CheckStorageID, MerchandiseID, MerchandiseName, Unit, BookAmount, CheckedAmount, SurplusAmount);
            }
            catch (Exception ex)
            {
                // A unique-key violation adds a readable duplicate-key line ahead of the raw
                // message, so a repeated goods code yields two lines of error text.
                if (ex.Message.IndexOf("UNIQUE") >= 0)
                {
                    ErrorMessage += "违反了 PRIMARY KEY 约束 'PK_盘点表详细信息'。不能在对象 '盘点表详细信息' 中插入重复键。\n";
                }
                ErrorMessage += ex.Message + "\n";
                return false;
            }
            return Load(ref ErrorMessage);
        }

        /// <summary>
        /// 在已盘点的数量上累加：盘点数量和盈亏数量都加上 IncrementAmount，账面数量不变；
        /// 已记账的行如同替换，按现在的账面数量 BookAmount 重算盈亏数量，改回未记账。
        /// </summary>
        public bool Update(string MerchandiseID, decimal BookAmount, decimal IncrementAmount, ref string ErrorMessage)
        {
            try
            {
                // Right-hand column values in an SQL SET are the old ones, hence the additions.
                // For example, an unposted line with counted 10, book 12 and surplus -2, given
                // increment 3, becomes counted 13 and surplus 1 with book 12. A posted line with
                // the current book value 15 becomes counted 13, book 15 and surplus 13 - 15 = -2.
                int Count = ClassDataBase.Execute(ClassStaticData.LocalConnectionString,
                    "update 盘点表详细信息 set 盘点数量 = 盘点数量 + @p2, 盈亏数量 = case 记账状态 when '已记账' then 盘点数量 + @p2 - @p3 else 盈亏数量 + @p2 end, " +
                    "账面数量 = case 记账状态 when '已记账' then @p3 else 账面数量 end, 记账状态 = '未记账' where 盘点表编号 = @p0 and 商品内码 = @p1",
                    CheckStorageID, MerchandiseID, IncrementAmount, BookAmount);
                // No row matched, meaning this goods code has no line on this sheet.
                if (Count == 0)
                {
                    ErrorMessage += "该商品尚未盘点。\n";
                    return false;
                }
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
            return Load(ref ErrorMessage);
        }

        public bool Delete(string MerchandiseID, ref string ErrorMessage)
        {
            try
            {
                // The affected count is not checked, so deleting a missing line still succeeds and
                // reloads.
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString,
                    "delete from 盘点表详细信息 where 盘点表编号 = @p0 and 商品内码 = @p1", CheckStorageID, MerchandiseID);
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
            return Load(ref ErrorMessage);
        }

        public bool MerchandiseExist(string MerchandiseID)
        {
            if (CheckStorageDetailListDS.Tables.Count == 0)
            {
                return false;
            }
            // Single quotes are doubled so that codes containing ' still form a valid Select
            // filter.
            return CheckStorageDetailListDS.Tables[0].Select("商品内码 = '" + MerchandiseID.Replace("'", "''") + "'").Length > 0;
        }

        public decimal GetChechedAmount(string MerchandiseID)
        {
            if (CheckStorageDetailListDS.Tables.Count == 0)
            {
                return 0;
            }
            DataRow[] Rows = CheckStorageDetailListDS.Tables[0].Select("商品内码 = '" + MerchandiseID.Replace("'", "''") + "'");
            // An absent line returns 0, the same as a line counted at zero.
            return Rows.Length > 0 ? (decimal)Rows[0]["盘点数量"] : 0;
        }
    }
}
