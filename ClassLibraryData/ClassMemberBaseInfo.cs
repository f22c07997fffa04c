/*
 * Reads members and reads or saves the point rules, which are kept as system parameters. Members
 * are rows of 往来单位 with 类型 会员 and 状态 正常, joined to 会员信息 for level and points. MemberBaseInfoListDS
 * starts as an empty two-column table and is replaced by LoadIncremental. LoadIntegralRule caches
 * its result behind IntegralRuleLoaded, and UpdateIntegralRule clears that flag so the next load
 * rereads the parameters.
 */
using System;
using System.Data;
using System.Globalization;

namespace ClassLibraryData
{
    /// <summary>
    /// 会员基本信息和会员积分规则。会员是类型为“会员”的往来单位（往来单位名称为会员编号），积分在“会员信息”表中；
    /// 积分规则是系统参数“会员管理功能”、“会员自动晋级”、“会员积分比率”。
    /// </summary>
    public class ClassMemberBaseInfo
    {
        public DataSet MemberBaseInfoListDS = new DataSet();
        public DataSet MemberIntegralRuleDS = new DataSet();
        /// <summary>
        /// True once LoadIntegralRule has succeeded; later calls then return the cached
        /// MemberIntegralRuleDS without querying.
        /// </summary>
        public bool IntegralRuleLoaded = false;

        public ClassMemberBaseInfo()
        {
            // 装载之前是一张空的会员列表（窗体在装载前也会按行查找会员）
            DataTable table = MemberBaseInfoListDS.Tables.Add();
            table.Columns.Add("往来单位名称", typeof(string));
            table.Columns.Add("应收账款初始化余额", typeof(decimal));
        }

        /// <summary>
        /// 装载会员列表（往来单位名称为会员编号），带应收账款初始化余额。
        /// </summary>
        public bool LoadIncremental(string ConnectionString, ref string ErrorMessage)
        {
            try
            {
                // The whole list is replaced on each call. Columns of 往来单位 are renamed to member
                // fields by alias, and members with no 会员信息 row get level '' and 0 points. The
                // opening receivable is the sum of 金额 over that member's 应收 entries of type 期初, or
                // 0 when there are none.
                MemberBaseInfoListDS = ClassDataBase.Query(ConnectionString,
                    "select b.往来单位名称, b.往来单位简称 as 姓名, b.负责人 as 性别, b.联系电话 as 电话, b.账号 as 入会日期, " +
                    "ifnull(m.会员等级, '') as 会员等级, ifnull(m.可用积分, 0) as 可用积分, " +
                    "(select ifnull(sum(a.金额), 0) from 往来账目 a where a.往来单位名称 = b.往来单位名称 and a.账目类型 = '应收' and a.单据类型 = '期初') as 应收账款初始化余额 " +
                    "from 往来单位 b left join 会员信息 m on m.会员编号 = b.往来单位名称 where b.类型 = '会员' and b.状态 = '正常' order by b.往来单位名称");
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        /// <summary>
        /// 会员编号是否在本店的会员编号段内：本店的会员编号由 GetNewMemberID 生成，是至少 8 位的数字。
        /// 不在编号段内时返回 false，ErrorMessage 不变。
        /// </summary>
        public bool IsValidMID(string MemberID, ref string ErrorMessage)
        {
            // Only length and digits are checked: "12345678" passes, while "1234567" and
            // "1234567A" fail. The database is not consulted and ErrorMessage is never touched.
            string id = MemberID.Trim();
            if (id.Length < 8)
                return false;
            foreach (char c in id)
                if (c < '0' || c > '9')
                    return false;
            return true;
        }

        /// <summary>
        /// 会员的电话、最后消费日期和积分。找不到会员时返回 false，ErrorMessage 不变。
        /// </summary>
        public bool GetMemberIntegralInfo(string MemberID, ref string Phone, ref string LastConsumeDay, ref decimal TotalIntegral, ref decimal UsableIntegral, ref string ErrorMessage)
        {
            try
            {
                DataSet ds = ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "select b.联系电话, m.最后消费日期, ifnull(m.总积分, 0) as 总积分, ifnull(m.可用积分, 0) as 可用积分 " +
                    "from 往来单位 b left join 会员信息 m on m.会员编号 = b.往来单位名称 where b.往来单位名称 = @p0 and b.类型 = '会员' and b.状态 = '正常'", MemberID.Trim());
                if (ds.Tables[0].Rows.Count == 0)
                    return false;
                DataRow row = ds.Tables[0].Rows[0];
                Phone = row["联系电话"].ToString();
                // With no 会员信息 row, the left join leaves 最后消费日期 NULL, which becomes an empty
                // string; ifnull has already turned the points into 0.
                LastConsumeDay = row["最后消费日期"].ToString();
                TotalIntegral = Convert.ToDecimal(row["总积分"]);
                UsableIntegral = Convert.ToDecimal(row["可用积分"]);
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        /// <summary>
        /// 装载积分规则：一行（积分功能状态、是否自动升级会员等级、积分比率）；从未设置过会员管理功能时没有行。
        /// </summary>
        public bool LoadIntegralRule(ref string ErrorMessage)
        {
            if (IntegralRuleLoaded)
                return true;
            try
            {
                // The query is driven by the 会员管理功能 row, so it yields zero rows until that
                // parameter exists. Once it does, a missing 会员自动晋级 defaults to '是' and a missing
                // 会员积分比率 to '1'.
                DataSet ds = ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "select s.参数值 as 积分功能状态, " +
                    "ifnull((select 参数值 from 系统参数 where 参数名称 = '会员自动晋级'), '是') as 是否自动升级会员等级, " +
                    "ifnull((select 参数值 from 系统参数 where 参数名称 = '会员积分比率'), '1') as 积分比率 " +
                    "from 系统参数 s where s.参数名称 = '会员管理功能'");
                MemberIntegralRuleDS = ds;
                IntegralRuleLoaded = true;
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        public bool UpdateIntegralRule(string CreditToDate, DateTime ModifyTime, string AutoGrade, decimal IntegralRate, string FunctionState, ref string ErrorMessage)
        {
            // Cleared before saving, so even a partly failed save makes the next LoadIntegralRule
            // reread.
            IntegralRuleLoaded = false;
            // The && chain stops at the first failed save, leaving the later parameters unchanged.
            // The rate is written with the invariant culture, so 0.5 is stored as "0.5" under any
            // locale.
            return ClassStaticData.SystemParameter.SaveParameter("会员管理功能", FunctionState, ref ErrorMessage)
                && ClassStaticData.SystemParameter.SaveParameter("会员自动晋级", AutoGrade, ref ErrorMessage)
                && ClassStaticData.SystemParameter.SaveParameter("会员积分比率", IntegralRate.ToString(CultureInfo.InvariantCulture), ref ErrorMessage);
        }
    }
}
