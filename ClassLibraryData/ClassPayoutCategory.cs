/*
 * Reads and writes the payout-category table. Add and Update go through Execute, which reloads
 * PayoutCategoryListDS and RowCount after each successful statement, so after a successful write
 * the cached list and count match the table.
 */
using System;
using System.Data;

namespace ClassLibraryData
{
    /// <summary>
    /// 支出分类（二级分类）：商户数据库的“支出分类”表，列：支出分类（名称不分大小写）、核算类别（一级分类）、
    /// 状态（"有效"/"无效"/"固定"）、说明。增改之后 PayoutCategoryListDS 重新装载，列表窗口从中取新行。
    /// </summary>
    public class ClassPayoutCategory
    {
        public DataSet PayoutCategoryListDS = new DataSet();
        /// <summary>
        /// Row count from the last successful Load; it keeps its old value when a Load fails.
        /// </summary>
        public int RowCount = 0;

        public bool Load(ref string ErrorMessage)
        {
            try
            {
                PayoutCategoryListDS = ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "select 支出分类, 核算类别, 状态, 说明 from 支出分类 order by 核算类别, 支出分类");
                RowCount = PayoutCategoryListDS.Tables[0].Rows.Count;
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        public bool Add(string PayoutName, string SummaryCategory, string IsEnable, string Memo, ref string ErrorMessage)
        {
            return Execute(ref ErrorMessage, "insert into 支出分类 (支出分类, 核算类别, 状态, 说明) values (@p0, @p1, @p2, @p3)", PayoutName, SummaryCategory, IsEnable, Memo);
        }

        public bool Update(string PayoutName, string SummaryCategory, string IsEnable, string Memo, ref string ErrorMessage)
        {
            // The category name is the key: Update cannot rename it and changes only its class,
            // state and memo.
            return Execute(ref ErrorMessage, "update 支出分类 set 核算类别 = @p1, 状态 = @p2, 说明 = @p3 where 支出分类 = @p0", PayoutName, SummaryCategory, IsEnable, Memo);
        }

        public bool PayoutNameExist(string PayoutName)
        {
            // Database errors are not caught here and reach the caller. The name is trimmed before
            // comparing.
            return Convert.ToInt32(ClassDataBase.Scalar(ClassStaticData.LocalConnectionString,
                "select count(*) from 支出分类 where 支出分类 = @p0", PayoutName.Trim())) > 0;
        }

        private bool Execute(ref string ErrorMessage, string Sql, params object[] Args)
        {
            try
            {
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString, Sql, Args);
                return Load(ref ErrorMessage);
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }
    }
}
