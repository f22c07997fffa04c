/*
 * Manages staff rows and per-staff menu permissions. StaffListDS is the cache that FillComboBox
 * reads, so Load must have run before a combo box is filled. Every write except UpdateList goes
 * through Execute, which reloads StaffListDS after the statement succeeds. UpdateList takes a
 * document's staff combo box: it adds a typed name that is new, asks before restoring a deleted
 * one, and then refreshes the cache. Deletion only changes 状态, so a deleted name keeps its row and
 * comes back through Active or UpdateList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ClassLibraryData
{
    /// <summary>
    /// 员工：商户数据库的“员工信息”表（删除只把状态改为 "已删除"）和“员工权限”表（员工名称, 功能名称 = 菜单项的文字）。
    /// StaffListDS 只含未删除的员工，列：员工名称、所属店铺、查看成本、修改单据、修改单据日期、选择经手人。
    /// </summary>
    public class ClassStaff
    {
        public DataSet StaffListDS = new DataSet();

        public bool Load(ref string ErrorMessage)
        {
            try
            {
                StaffListDS = ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "select 员工名称, 所属店铺, 查看成本, 修改单据, 修改单据日期, 选择经手人 from 员工信息 where 状态 = '正常' order by 员工名称");
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        /// <summary>
        /// TipMode 为第一项的提示：1 "- 请输入或选择 -"，2 "- 请选择 -"，3 "- 保留原值 -"，其它值不加提示。
        /// </summary>
        public void FillComboBox(ref ComboBox comboBox, int TipMode)
        {
            // Clears first so repeated calls do not pile up entries. Any tip goes at index 0,
            // ahead of the names in StaffListDS order.
            comboBox.Items.Clear();
            string tip = GetTip(TipMode);
            if (tip != "")
            {
                comboBox.Items.Add(tip);
            }
            foreach (DataRow row in StaffListDS.Tables[0].Rows)
            {
                comboBox.Items.Add(row["员工名称"].ToString());
            }
        }

        /// <summary>
        /// UpdateList also uses this to recognise tip text, so both see the same strings.
        /// </summary>
        private static string GetTip(int TipMode)
        {
            switch (TipMode)
            {
                case 1: return "- 请输入或选择 -";
                case 2: return "- 请选择 -";
                case 3: return "- 保留原值 -";
                default: return "";
            }
        }

        /// <summary>
        /// 单据中输入的经手人不在员工表中时加入员工表；已删除时询问是否恢复，用户不恢复时返回 false，
        /// ErrorMessage 含 "用户取消恢复操作"。空白和提示项不处理。
        /// </summary>
        public bool UpdateList(ref ComboBox comboBox, ref string ErrorMessage)
        {
            string StaffName = comboBox.Text.Trim();
            // Blank text and every tip string count as 'no staff chosen' and succeed without
            // touching the database.
            if (StaffName == "" || StaffName == GetTip(1) || StaffName == GetTip(2) || StaffName == GetTip(3))
            {
                return true;
            }
            try
            {
                object state = ClassDataBase.Scalar(ClassStaticData.LocalConnectionString,
                    "select 状态 from 员工信息 where 员工名称 = @p0", StaffName);
                // A null state means no row with this name exists. The insert supplies only the
                // name.
                if (state == null)
                {
                    ClassDataBase.Execute(ClassStaticData.LocalConnectionString,
                        "insert into 员工信息 (员工名称) values (@p0)", StaffName);
                }
                else if (state.ToString() != "正常")
                {
                    // The user's answer decides the result: Yes restores the row; No leaves it
                    // deleted and returns false.
                    if (ClassStaticData.ShowMessage("员工 “" + StaffName + "” 已经被删除，是否恢复这个员工？", "请确认是否恢复已删除数据", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        ClassDataBase.Execute(ClassStaticData.LocalConnectionString,
                            "update 员工信息 set 状态 = '正常' where 员工名称 = @p0", StaffName);
                    }
                    else
                    {
                        ErrorMessage += "员工 “" + StaffName + "” 已经被删除，用户取消恢复操作。\n";
                        return false;
                    }
                }
                else
                {
                    // An existing active name needs no change, so the combo box and the cache are
                    // left alone.
                    return true;
                }
                // Reached only after an insert or a restore. The name is added to the combo list
                // once, then the cache is reloaded.
                if (!comboBox.Items.Contains(StaffName))
                {
                    comboBox.Items.Add(StaffName);
                }
                return Load(ref ErrorMessage);
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        public bool Add(string StaffName, string Password, string Shop, string ViewCost, string Modify, string ModifyDate, string SelectStaff, ref string ErrorMessage)
        {
            // The name is trimmed before it is stored, and the other methods trim it too, so
            // lookups match.
            return Execute(ref ErrorMessage, "insert into 员工信息 (员工名称, 密码, 所属店铺, 查看成本, 修改单据, 修改单据日期, 选择经手人) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                StaffName.Trim(), Password, Shop, ViewCost, Modify, ModifyDate, SelectStaff);
        }

        public bool Update(string StaffName, string Shop, string ViewCost, string Modify, string ModifyDate, string SelectStaff, ref string ErrorMessage)
        {
            return Execute(ref ErrorMessage, "update 员工信息 set 所属店铺 = @p1, 查看成本 = @p2, 修改单据 = @p3, 修改单据日期 = @p4, 选择经手人 = @p5 where 员工名称 = @p0",
                StaffName.Trim(), Shop, ViewCost, Modify, ModifyDate, SelectStaff);
        }

        public bool Delete(string StaffName, ref string ErrorMessage)
        {
            // Soft delete: only 状态 changes, and the 员工权限 rows are not touched.
            return Execute(ref ErrorMessage, "update 员工信息 set 状态 = '已删除' where 员工名称 = @p0", StaffName.Trim());
        }

        /// <summary>
        /// 已删除的员工返回 "已删除"，未删除的返回 "正常"，不存在返回 ""。
        /// </summary>
        public string StaffNameState(string StaffName, ref string ErrorMessage)
        {
            try
            {
                object state = ClassDataBase.Scalar(ClassStaticData.LocalConnectionString, "select 状态 from 员工信息 where 员工名称 = @p0", StaffName.Trim());
                // Any state other than '正常' is reported as '已删除'. An error also returns '', with
                // ErrorMessage filled.
                return state == null ? "" : (state.ToString() == "正常" ? "正常" : "已删除");
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return "";
            }
        }

        public bool Active(string StaffName, ref string ErrorMessage)
        {
            return Execute(ref ErrorMessage, "update 员工信息 set 状态 = '正常' where 员工名称 = @p0", StaffName.Trim());
        }

        public bool SetPassword(string StaffName, string Password, ref string ErrorMessage)
        {
            return Execute(ref ErrorMessage, "update 员工信息 set 密码 = @p1 where 员工名称 = @p0", StaffName.Trim(), Password);
        }

        /// <summary>
        /// 员工可以使用的功能（菜单项文字）。
        /// </summary>
        public List<string> GetPermissionList(string StaffName, ref string ErrorMessage)
        {
            List<string> list = new List<string>();
            try
            {
                // On failure, the names collected so far are returned and ErrorMessage holds the
                // reason.
                foreach (DataRow row in ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "select 功能名称 from 员工权限 where 员工名称 = @p0", StaffName.Trim()).Tables[0].Rows)
                {
                    list.Add(row["功能名称"].ToString());
                }
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
            }
            return list;
        }

        public bool SavePermissionList(string StaffName, List<string> FunctionNames, ref string ErrorMessage)
        {
            // The old permission set is replaced as a whole within one transaction.
            string sql = "begin; delete from 员工权限 where 员工名称 = @p0;";
            object[] args = new object[FunctionNames.Count + 1];
            args[0] = StaffName.Trim();
            for (int i = 0; i < FunctionNames.Count; i++)
            {
                // Each function gets its own parameter. For ["A", "B"] the SQL uses @p1 and @p2
                // with args {name, "A", "B"}. An empty list only clears the staff member's
                // permissions.
                sql += " insert or ignore into 员工权限 (员工名称, 功能名称) values (@p0, @p" + (i + 1) + ");";
                args[i + 1] = FunctionNames[i];
            }
            // On success Load also runs, refreshing StaffListDS even though permissions are not
            // part of it.
            return Execute(ref ErrorMessage, sql + " commit;", args);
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
