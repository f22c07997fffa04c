/*
 * Keeps a cached list of active trading partners, filled by LoadIncremental, and offers lookups,
 * combo-box filling and writes against the 往来单位, 往来账目 and 会员信息 tables. Opening balances and
 * running balances are both sums over 往来账目 rows, selected by account type; opening balances also
 * require the 期初 document type. Writes go through Execute and, unlike the account class, do not
 * reload the list. Only SaveInitMoney patches cached rows, so other changes appear after the next
 * LoadIncremental. Errors are appended to the caller's message and signalled by false or an empty
 * result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ClassLibraryData
{
    /// <summary>
    /// 往来单位（客户、供货商、资金往来单位；会员也是类型为“会员”的往来单位）：列表、期初余额、在线查询设置。
    /// 期初余额和往来余额都是“往来账目”表中的行：期初余额是单据类型为“期初”的行，余额是同一账目类型各行金额之和。
    /// </summary>
    public class ClassBargainer
    {
        /// <summary>
        /// Holds one table after a successful load and no tables before that. Decode and
        /// SaveInitMoney check for this case; FillComboBox reads the first table directly, so it
        /// needs a load first.
        /// </summary>
        public DataSet BargainerListDS = new DataSet();
        public int RowCount = 0;
        public bool Loaded = false;

        /// <summary>
        /// 往来单位列表的查询，带三种期初余额（应付、应收、资金往来：借入为正）。
        /// </summary>
        private const string ListSql = "select b.*, " +
            "(select ifnull(sum(a.金额), 0) from 往来账目 a where a.往来单位名称 = b.往来单位名称 and a.账目类型 = '应付' and a.单据类型 = '期初') as 应付账款初始化余额, " +
            "(select ifnull(sum(a.金额), 0) from 往来账目 a where a.往来单位名称 = b.往来单位名称 and a.账目类型 = '应收' and a.单据类型 = '期初') as 应收账款初始化余额, " +
            "(select ifnull(sum(a.金额), 0) from 往来账目 a where a.往来单位名称 = b.往来单位名称 and a.账目类型 = '借入' and a.单据类型 = '期初') as 资金往来初始化余额 " +
            "from 往来单位 b where b.状态 = '正常'";

        /// <summary>
        /// 装载往来单位列表。IsVendor、IsCustomer、IsFundBargainer 为“是”时只取该类型（可以组合，“一般往来单位”总在其中），
        /// 都为“%”时取全部；Other 为会员筛选：“是”只取会员，“否”不取会员，“%”不限。
        /// </summary>
        public bool LoadIncremental(string ConnectionString, string IsVendor, string IsCustomer, string IsFundBargainer, string Other, ref string ErrorMessage)
        {
            try
            {
                List<string> types = new List<string>();
                // Any value other than 是 leaves that type out of the filter, so % and 否 act alike
                // here. The quoted type names are fixed literals.
                if (IsVendor == "是") types.Add("'供货商'");
                if (IsCustomer == "是") types.Add("'客户'");
                if (IsFundBargainer == "是") types.Add("'资金往来单位'");
                string sql = ListSql;
                // A member filter of 是 ignores the three type flags entirely.
                if (Other == "是")
                    sql += " and b.类型 = '会员'";
                else
                {
                    if (Other == "否")
                        sql += " and b.类型 <> '会员'";
                    // With vendor and customer both 是 and Other %, this appends and (b.往来单位名称 =
                    // '一般往来单位' or b.类型 in ('供货商','客户')). With no flag set to 是, no type condition
                    // is added.
                    if (types.Count > 0)
                        sql += " and (b.往来单位名称 = '一般往来单位' or b.类型 in (" + string.Join(",", types.ToArray()) + "))";
                }
                // Uses the connection string passed in, while the other queries here use the local
                // one.
                BargainerListDS = ClassDataBase.Query(ConnectionString, sql + " order by b.往来单位名称");
                RowCount = BargainerListDS.Tables[0].Rows.Count;
                Loaded = true;
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        /// <summary>
        /// 把列表中的往来单位放进下拉框。TipMode 为 1 时第 1 项为“- 请选择 -”；其后是“ 一般往来单位”（名称前加 1 个空格），
        /// IncludePOSCustomer 为 true 时再加“ POS零售客户”（如果有），最后是其他往来单位。
        /// </summary>
        public void FillComboBox(ref ComboBox comboBox, int TipMode, bool IncludePOSCustomer = true)
        {
            comboBox.Items.Clear();
            if (TipMode == 1)
                comboBox.Items.Add("- 请选择 -");
            // Always added, whether or not the loaded list contains it; the loaded row of that
            // name is skipped below, so it appears only once.
            comboBox.Items.Add(" 一般往来单位");
            List<string> others = new List<string>();
            foreach (DataRow row in BargainerListDS.Tables[0].Rows)
            {
                string name = row["往来单位名称"].ToString();
                if (name == "一般往来单位")
                    continue;
                // Added only when the list contains it, so it sits after 一般往来单位 and before the
                // other partners, which keep the query's name order.
                if (name == "POS零售客户")
                {
                    if (IncludePOSCustomer)
                        comboBox.Items.Add(" POS零售客户");
                    continue;
                }
                others.Add(name);
            }
            comboBox.Items.AddRange(others.ToArray());
        }

        /// <summary>
        /// 按名称、助记码（或其中的一部分）在列表中查找往来单位：先找名称相同的，再找助记码相同的，再找名称或助记码包含输入的；找不到返回 null。
        /// </summary>
        public DataRow Decode(string InputString)
        {
            // Upper-casing both sides makes letter matching case-insensitive. An empty input or an
            // unloaded list returns null at once.
            string s = InputString.Trim().ToUpper();
            if (s == "" || BargainerListDS.Tables.Count == 0)
                return null;
            DataRowCollection rows = BargainerListDS.Tables[0].Rows;
            foreach (DataRow row in rows)
                if (row["往来单位名称"].ToString().Trim().ToUpper() == s)
                    return row;
            foreach (DataRow row in rows)
                if (row["助记码"].ToString().Trim().ToUpper() == s)
                    return row;
            // The first row in name order that contains the input wins. With rows Alpha (mnemonic
            // AL) and Beta (mnemonic ALB), the input "al" already stops in the mnemonic pass on
            // Alpha, while "lb" is found only here, on Beta.
            foreach (DataRow row in rows)
                if (row["往来单位名称"].ToString().ToUpper().Contains(s) || row["助记码"].ToString().ToUpper().Contains(s))
                    return row;
            return null;
        }

        public bool BargainerNameExist(string BargainerName)
        {
            // Counts rows in any state, compared with the nocase collation, so a deleted name or
            // one differing only in letter case still counts as existing.
            return Convert.ToInt32(ClassDataBase.Scalar(ClassStaticData.LocalConnectionString,
                "select count(*) from 往来单位 where 往来单位名称 = @p0 collate nocase", BargainerName.Trim())) > 0;
        }

        /// <summary>
        /// 名称的使用情况：“往来单位”、“会员”、“往来单位失效”、“会员失效”（曾经使用、已删除），未使用时为 ""。
        /// </summary>
        public string BargainerNameState(string BargainerName, ref string ErrorMessage)
        {
            try
            {
                DataSet ds = ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "select 类型, 状态 from 往来单位 where 往来单位名称 = @p0 collate nocase", BargainerName.Trim());
                if (ds.Tables[0].Rows.Count == 0)
                    return "";
                // Only the first matching row is read. A 类型 of 会员 gives the member forms of the
                // result; anything else gives the partner forms.
                string kind = ds.Tables[0].Rows[0]["类型"].ToString() == "会员" ? "会员" : "往来单位";
                return ds.Tables[0].Rows[0]["状态"].ToString() == "正常" ? kind : kind + "失效";
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return "";
            }
        }

        /// <summary>
        /// 新的会员编号：已有的全数字会员编号（至少 8 位）中最大的加 1，保持位数；没有时为 00000001。
        /// </summary>
        public string GetNewMemberID(ref string ErrorMessage)
        {
            try
            {
                // not glob '*[^0-9]*' keeps names made only of digits. Ordering by length and then
                // by text, both descending, puts the numerically largest first, since digit
                // strings of equal length sort like numbers.
                DataSet ds = ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "select 往来单位名称 from 往来单位 where length(往来单位名称) >= 8 and 往来单位名称 not glob '*[^0-9]*' order by length(往来单位名称) desc, 往来单位名称 desc limit 1");
                string last = ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0][0].ToString() : "00000000";
                // decimal avoids overflow for long IDs, and PadLeft keeps the leading zeros:
                // 00000123 becomes 00000124, while 99999999 becomes 100000000 because padding
                // never shortens. Deleted members are included in the search, so their numbers are
                // not handed out again.
                string id = (decimal.Parse(last) + 1).ToString().PadLeft(last.Length, '0');
                return id;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return "";
            }
        }

        public bool UpdateBargainerName(string OldBargainerName, string NewBargainerName, ref string ErrorMessage)
        {
            // The rename is applied to the partner row, its ledger rows and its member row,
            // keeping the three tables linked by name.
            return Execute(ref ErrorMessage,
                "update 往来单位 set 往来单位名称 = @p1 where 往来单位名称 = @p0; " +
                "update 往来账目 set 往来单位名称 = @p1 where 往来单位名称 = @p0; " +
                "update 会员信息 set 会员编号 = @p1 where 会员编号 = @p0", OldBargainerName, NewBargainerName);
        }

        /// <summary>
        /// 新增往来单位（业务往来单位窗体的新增）。
        /// </summary>
        public bool Add(string BargainerName, string BargainerType, string AidCode, string Linkman, string Tel, string Address, string BuyerLevel, string Memo, ref string ErrorMessage)
        {
            return Execute(ref ErrorMessage,
                "insert into 往来单位 (往来单位名称, 类型, 助记码, 负责人, 联系电话, 邮政地址, 客户等级, 说明) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                BargainerName, BargainerType, AidCode, Linkman, Tel, Address, BuyerLevel, Memo);
        }

        public bool Update(string BargainerName, string BargainerType, string AidCode, string Linkman, string Tel, string Address, string BuyerLevel, string Memo, ref string ErrorMessage)
        {
            return Execute(ref ErrorMessage,
                "update 往来单位 set 类型 = @p1, 助记码 = @p2, 负责人 = @p3, 联系电话 = @p4, 邮政地址 = @p5, 客户等级 = @p6, 说明 = @p7 where 往来单位名称 = @p0",
                BargainerName, BargainerType, AidCode, Linkman, Tel, Address, BuyerLevel, Memo);
        }

        /// <summary>
        /// 删除往来单位：只标记为“已删除”，它的往来账目保留，名称不能再用。
        /// </summary>
        public bool Delete(string BargainerName, ref string ErrorMessage)
        {
            return Execute(ref ErrorMessage, "update 往来单位 set 状态 = '已删除' where 往来单位名称 = @p0", BargainerName);
        }

        /// <summary>
        /// 新增会员。会员的资料按会员窗体的用法存在往来单位的列中：姓名→往来单位简称，性别→负责人，入会日期→账号，
        /// 身份证号→税号，生日→开户行，QQ→传真，MSN→网址。积分在“会员信息”表中。
        /// </summary>
        public bool AddMember(string MemberID, string Name, string Sex, string JoinDate, string IDCard, string Tel, string Birthday, string Email, string Address, string PostCode, string QQ, string MSN, ref string ErrorMessage)
        {
            // The partner row's name is the member ID and its type is fixed to 会员. The 会员信息 row
            // that holds the points is created in the same call.
            return Execute(ref ErrorMessage,
                "insert into 往来单位 (往来单位名称, 类型, 往来单位简称, 负责人, 账号, 税号, 联系电话, 开户行, Email, 邮政地址, 邮政编码, 传真, 网址) " +
                "values (@p0, '会员', @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11); " +
                "insert into 会员信息 (会员编号) values (@p0)",
                MemberID, Name, Sex, JoinDate, IDCard, Tel, Birthday, Email, Address, PostCode, QQ, MSN);
        }

        /// <summary>
        /// 修改会员资料；会员编号改变时，它的往来账目和积分随之改名。
        /// </summary>
        public bool UpdateMember(string OldMemberID, string MemberID, string Name, string Sex, string JoinDate, string IDCard, string Tel, string Birthday, string Email, string Address, string PostCode, string QQ, string MSN, ref string ErrorMessage)
        {
            // @p0 is the old ID in every where clause, so when the ID is unchanged the two rename
            // statements just set the same value.
            return Execute(ref ErrorMessage,
                "update 往来单位 set 往来单位名称 = @p1, 往来单位简称 = @p2, 负责人 = @p3, 账号 = @p4, 税号 = @p5, 联系电话 = @p6, 开户行 = @p7, " +
                "Email = @p8, 邮政地址 = @p9, 邮政编码 = @p10, 传真 = @p11, 网址 = @p12 where 往来单位名称 = @p0; " +
                "update 往来账目 set 往来单位名称 = @p1 where 往来单位名称 = @p0; " +
                "update 会员信息 set 会员编号 = @p1 where 会员编号 = @p0",
                OldMemberID, MemberID, Name, Sex, JoinDate, IDCard, Tel, Birthday, Email, Address, PostCode, QQ, MSN);
        }

        public bool InitDueMoney(string BargainerName, decimal InitMoney, ref string ErrorMessage)
        {
            return SaveInitMoney(BargainerName, "应付", "应付账款初始化余额", InitMoney, ref ErrorMessage);
        }

        public bool InitReceivableMoney(string BargainerName, decimal InitMoney, ref string ErrorMessage)
        {
            return SaveInitMoney(BargainerName, "应收", "应收账款初始化余额", InitMoney, ref ErrorMessage);
        }

        /// <summary>
        /// 资金往来的期初余额：借入未还为正，借出未收为负，记为“借入”账目。
        /// </summary>
        public bool InitBLMoney(string BargainerName, decimal InitMoney, ref string ErrorMessage)
        {
            return SaveInitMoney(BargainerName, "借入", "资金往来初始化余额", InitMoney, ref ErrorMessage);
        }

        /// <summary>
        /// 写期初余额：换掉这个往来单位这一账目类型的“期初”行，并改列表中的缓存。
        /// </summary>
        private bool SaveInitMoney(string BargainerName, string AccountType, string ColumnName, decimal Money, ref string ErrorMessage)
        {
            // Only names that are in use and not deleted pass. A missing or deleted name adds an
            // error and writes nothing.
            string state = BargainerNameState(BargainerName, ref ErrorMessage);
            if (state != "往来单位" && state != "会员")
            {
                ErrorMessage += "往来单位“" + BargainerName + "”不存在。\n";
                return false;
            }
            // Deleting all opening rows of this type before inserting leaves exactly one, so
            // calling again replaces the figure instead of adding to it. The new row is dated now
            // and has an empty document number.
            if (!Execute(ref ErrorMessage,
                "delete from 往来账目 where 往来单位名称 = @p0 and 账目类型 = @p1 and 单据类型 = '期初'; " +
                "insert into 往来账目 (往来单位名称, 日期, 账目类型, 单据类型, 单据编号, 金额) values (@p0, @p2, @p1, '期初', '', @p3)",
                BargainerName, AccountType, DateTime.Now, Money))
                return false;
            // Patches the cached column so the list shows the new opening balance without a
            // reload. Matching is exact, so the name must equal the list's text.
            if (BargainerListDS.Tables.Count > 0)
                foreach (DataRow row in BargainerListDS.Tables[0].Rows)
                    if (row["往来单位名称"].ToString() == BargainerName)
                        row[ColumnName] = Money;
            return true;
        }

        /// <summary>
        /// 供货商的往来余额（应付账款，未付为正）。
        /// </summary>
        public bool GetBargainerBalance(string BargainerName, ref decimal Balance, ref string ErrorMessage)
        {
            return GetBargainerBalance(BargainerName, "应付", ref Balance, ref ErrorMessage);
        }

        /// <summary>
        /// 往来余额：这个往来单位指定账目类型（应付、应收、借入、借出）的往来账目金额之和，含期初余额。
        /// </summary>
        public bool GetBargainerBalance(string BargainerName, string AccountType, ref decimal Balance, ref string ErrorMessage)
        {
            try
            {
                // Sums every row of the type, including the opening row: an opening 1000 plus rows
                // of 300 and -200 gives 1100, and a partner with no rows gives 0.
                Balance = Convert.ToDecimal(ClassDataBase.Scalar(ClassStaticData.LocalConnectionString,
                    "select ifnull(sum(金额), 0) from 往来账目 where 往来单位名称 = @p0 and 账目类型 = @p1", BargainerName.Trim(), AccountType));
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        /// <summary>
        /// 设置在线查询信息。Type 为“全部”时设置所有的，为“未设置”时只设置尚未设置过的；BargainerName 为空时批量设置；
        /// ObjectKind 为“往来单位”时设置会员以外的往来单位（不含“一般往来单位”），为“会员”时设置会员。
        /// </summary>
        public bool SetOnlineInfo(string Type, bool CanUse, string BargainerName, string Password, bool AllowQueryPrice, string QueryStorage, string ObjectKind, out string Message)
        {
            Message = "";
            // 一般往来单位 and deleted partners are never changed. Any ObjectKind other than 会员 selects
            // the non-member partners.
            string sql = "update 往来单位 set 在线查询 = @p0, 在线查询密码 = @p1, 允许查看零售价 = @p2, 库存显示 = @p3 " +
                "where 状态 = '正常' and 往来单位名称 <> '一般往来单位' and " + (ObjectKind == "会员" ? "类型 = '会员'" : "类型 <> '会员'");
            // Any Type other than 全部 limits the update to rows whose 在线查询 is still empty.
            if (Type != "全部")
                sql += " and 在线查询 = ''";
            if (BargainerName != "")
                sql += " and 往来单位名称 = @p4";
            // All five values are always passed; when no single name is given, the SQL does not
            // reference @p4. The result is true even when no row matched.
            return Execute(ref Message, sql, CanUse ? "是" : "否", Password, AllowQueryPrice ? "是" : "否", QueryStorage, BargainerName);
        }

        /// <summary>
        /// Runs the SQL without reloading the list, so callers reload with LoadIncremental to see
        /// inserts, renames and deletes.
        /// </summary>
        private bool Execute(ref string ErrorMessage, string sql, params object[] args)
        {
            try
            {
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString, sql, args);
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }
    }
}
