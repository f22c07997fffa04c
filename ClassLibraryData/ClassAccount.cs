/*
 * Keeps a cached list of active fund accounts with their current balances, and a list of
 * accounting categories, both loaded from the local database and used to fill combo boxes. Every
 * account write goes through Execute, which runs the SQL and then reloads the account list so the
 * cache matches the database. Errors are appended to the caller's ErrorMessage and signalled by a
 * false, zero or empty result rather than thrown.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ClassLibraryData
{
    /// <summary>
    /// 资金账户：商户数据库的“资金账户”表（删除只把状态改为 "已删除"）和“资金明细账”表（单据写入的金额，收入为正、支出为负）。
    /// 账户余额 = 初始余额 + 明细账金额之和。AccountListDS 只含未删除的账户，列：账户名称、初始余额、余额、状态、说明。
    /// 核算类别（一级分类）：“核算类别”表，列：核算类别、类别（"收入"/"支出"）、说明。
    /// </summary>
    public class ClassAccount
    {
        /// <summary>
        /// Replaced by each successful Load. FillComboBox reads its first table, so Load must have
        /// succeeded first.
        /// </summary>
        public DataSet AccountListDS = new DataSet();
        public DataSet SummaryCategoryListDS = new DataSet();
        public int SummaryCategoryListRowCount = 0;
        // 单据保存后置为 false，下次 Load 重新计算余额
        public bool BalanceListLoaded = false;

        public bool Load(ref string ErrorMessage)
        {
            try
            {
                // The correlated sum adds all detail rows for the account, and ifnull turns an
                // account with no rows into just its initial balance. For example, an initial 1000
                // with rows of 500 and -200 gives 1300.
                AccountListDS = ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "select a.账户名称, a.初始余额, a.初始余额 + ifnull((select sum(d.金额) from 资金明细账 d where d.账户名称 = a.账户名称), 0) as 余额, a.状态, a.说明 " +
                    "from 资金账户 a where a.状态 = '正常' order by a.账户名称");
                BalanceListLoaded = true;
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        /// <summary>
        /// 第一项为 "- 请选择 -"，其后是未删除的账户。
        /// </summary>
        public void FillComboBox(ref ComboBox comboBox)
        {
            comboBox.Items.Clear();
            comboBox.Items.Add("- 请选择 -");
            foreach (DataRow row in AccountListDS.Tables[0].Rows)
            {
                comboBox.Items.Add(row["账户名称"].ToString());
            }
        }

        /// <summary>
        /// 账户当前余额：初始余额加上资金明细账中该账户的金额。
        /// </summary>
        public decimal GetAccountBalance(string AccountName, ref string ErrorMessage)
        {
            try
            {
                // Both parts are wrapped in ifnull, so an unknown account name yields 0 rather
                // than an error.
                object balance = ClassDataBase.Scalar(ClassStaticData.LocalConnectionString,
                    "select ifnull((select 初始余额 from 资金账户 where 账户名称 = @p0), 0) + ifnull((select sum(金额) from 资金明细账 where 账户名称 = @p0), 0)", AccountName.Trim());
                return Convert.ToDecimal(balance);
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return 0;
            }
        }

        /// <summary>
        /// 已删除的账户返回 "已删除"，未删除的返回 "正常"，不存在返回 ""。
        /// </summary>
        public string AccountNameState(string AccountName, ref string ErrorMessage)
        {
            try
            {
                object state = ClassDataBase.Scalar(ClassStaticData.LocalConnectionString, "select 状态 from 资金账户 where 账户名称 = @p0", AccountName.Trim());
                // A null result is treated as no such account. Any stored state other than 正常 is
                // reported as 已删除.
                return state == null ? "" : (state.ToString() == "正常" ? "正常" : "已删除");
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return "";
            }
        }

        public bool Add(string AccountName, decimal InitBalance, string Memo, ref string ErrorMessage)
        {
            return Execute(ref ErrorMessage, "insert into 资金账户 (账户名称, 初始余额, 说明) values (@p0, @p1, @p2)", AccountName.Trim(), InitBalance, Memo);
        }

        public bool Update(string AccountName, decimal InitBalance, string Memo, ref string ErrorMessage)
        {
            return Execute(ref ErrorMessage, "update 资金账户 set 初始余额 = @p1, 说明 = @p2 where 账户名称 = @p0", AccountName.Trim(), InitBalance, Memo);
        }

        public bool Delete(string AccountName, ref string ErrorMessage)
        {
            // Rows are never removed, so the account keeps its detail entries. Load hides it
            // because it selects only 正常 rows, and Active brings it back.
            return Execute(ref ErrorMessage, "update 资金账户 set 状态 = '已删除' where 账户名称 = @p0", AccountName.Trim());
        }

        public bool Active(string AccountName, ref string ErrorMessage)
        {
            return Execute(ref ErrorMessage, "update 资金账户 set 状态 = '正常' where 账户名称 = @p0", AccountName.Trim());
        }

        private bool Execute(ref string ErrorMessage, string Sql, params object[] Args)
        {
            try
            {
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString, Sql, Args);
                // The result is Load's, so a write that succeeds but whose reload fails still
                // returns false, with the reload error appended.
                return Load(ref ErrorMessage);
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        public bool LoadSummaryCategoryList(ref string ErrorMessage)
        {
            try
            {
                SummaryCategoryListDS = ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "select 核算类别, 类别, 说明 from 核算类别 order by 类别, 核算类别");
                SummaryCategoryListRowCount = SummaryCategoryListDS.Tables[0].Rows.Count;
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        /// <summary>
        /// 第一项为 "- 请选择 -"，其后是类别为 Category（"收入" 或 "支出"）的一级分类。
        /// </summary>
        public void FillLoadSummaryCategoryComboBox(ref ComboBox comboBox, string Category)
        {
            comboBox.Items.Clear();
            comboBox.Items.Add("- 请选择 -");
            foreach (DataRow row in SummaryCategoryListDS.Tables[0].Rows)
            {
                // Matches 类别 exactly and keeps the query's order (by 类别, then by name), so the box
                // lists the chosen kind's categories alphabetically.
                if (row["类别"].ToString() == Category)
                {
                    comboBox.Items.Add(row["核算类别"].ToString());
                }
            }
        }
    }
}
