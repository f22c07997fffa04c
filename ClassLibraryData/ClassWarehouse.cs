/*
 * Wraps the 仓库信息 table. Load caches the active rows, FillComboBox lists them, and
 * WarehouseNameState reads a name's status directly from the database. Add, Update, Delete and
 * ActiveWarehouse all go through Execute, which runs the statement and then reloads, so the cache
 * matches the table after every successful write. Names are trimmed before each query or write.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ClassLibraryData
{
    /// <summary>
    /// 店铺和仓库：商户数据库的“仓库信息”表（类型 "店铺"/"仓库"，状态 "正常"/"已删除"）。
    /// 删除只把状态改为 "已删除"，单据仍可引用，ActiveWarehouse 恢复。
    /// WarehouseListDS 只含未删除的行，列：仓库名称、仓库简称（同仓库名称）、类型、状态、说明。
    /// </summary>
    public class ClassWarehouse
    {
        public DataSet WarehouseListDS = new DataSet();
        /// <summary>
        /// Load sets it and Execute clears it before reloading, so it stays false when a write
        /// succeeded but the reload failed.
        /// </summary>
        public bool Loaded = false;

        public bool Load(ref string ErrorMessage)
        {
            // 本地库读取很快，每次都重新装载；Loaded 仍按调用者的用法维护
            try
            {
                WarehouseListDS = ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "select 仓库名称, 仓库名称 as 仓库简称, 类型, 状态, 说明 from 仓库信息 where 状态 = '正常' order by 类型, 仓库名称");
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
        /// 第一项为 "- 请输入或选择 -"，其后是未删除的店铺和仓库。
        /// </summary>
        public void FillComboBox(ref ComboBox comboBox)
        {
            comboBox.Items.Clear();
            // Because the placeholder sits at index 0, item i+1 holds row i.
            comboBox.Items.Add("- 请输入或选择 -");
            // Needs a prior successful Load, because a new DataSet has no table and Tables[0]
            // would throw.
            foreach (DataRow row in WarehouseListDS.Tables[0].Rows)
            {
                comboBox.Items.Add(row["仓库名称"].ToString());
            }
        }

        /// <summary>
        /// 未删除时返回类型（"店铺" 或 "仓库"），已删除返回 "已删除"，不存在返回 ""。
        /// </summary>
        public string WarehouseNameState(string WarehouseName, ref string ErrorMessage)
        {
            try
            {
                DataTable table = ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "select 类型, 状态 from 仓库信息 where 仓库名称 = @p0", WarehouseName.Trim()).Tables[0];
                if (table.Rows.Count == 0)
                {
                    return "";
                }
                if (table.Rows[0]["状态"].ToString() == "正常")
                {
                    return table.Rows[0]["类型"].ToString();
                }
                return "已删除";
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                // An error also returns "", just like an unknown name, so check ErrorMessage.
                return "";
            }
        }

        public bool ActiveWarehouse(string WarehouseName, ref string ErrorMessage)
        {
            return Execute("update 仓库信息 set 状态 = '正常' where 仓库名称 = @p0", ref ErrorMessage, WarehouseName.Trim());
        }

        public bool Add(string WarehouseName, string Mode, string Memo, ref string ErrorMessage)
        {
            // Only the name is trimmed; Mode and Memo are stored as given.
            return Execute("insert into 仓库信息 (仓库名称, 类型, 说明) values (@p0, @p1, @p2)", ref ErrorMessage, WarehouseName.Trim(), Mode, Memo);
        }

        public bool Update(string WarehouseName, string Memo, ref string ErrorMessage)
        {
            return Execute("update 仓库信息 set 说明 = @p1 where 仓库名称 = @p0", ref ErrorMessage, WarehouseName.Trim(), Memo);
        }

        public bool Delete(string WarehouseName, ref string ErrorMessage)
        {
            return Execute("update 仓库信息 set 状态 = '已删除' where 仓库名称 = @p0", ref ErrorMessage, WarehouseName.Trim());
        }

        private bool Execute(string Sql, ref string ErrorMessage, params object[] Args)
        {
            try
            {
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString, Sql, Args);
                Loaded = false;
                // The result is the reload's result, so false can mean the write succeeded but
                // Load failed.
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
