using System;
using System.Data;
using System.Windows.Forms;

namespace ClassLibraryData
{
    /// <summary>
    /// 店铺和仓库。
    /// </summary>
    public class ClassWarehouse
    {
        public DataSet WarehouseListDS = new DataSet();
        public bool Loaded = false;

        // issue 6 的进货单需要仓库列表：此处为最简实现，由 issue 4 完成
        public bool Load(ref string ErrorMessage)
        {
            try
            {
                WarehouseListDS = ClassDataBase.Query(ClassStaticData.LocalConnectionString, "SELECT 仓库名称, 类型, 状态, 说明 FROM 仓库信息 WHERE 状态='正常' ORDER BY 仓库名称");
                Loaded = true;
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message + "\n";
                return false;
            }
        }

        public void FillComboBox(ref ComboBox comboBox)
        {
            comboBox.Items.Clear();
            comboBox.Items.Add("- 请输入或选择 -");
            if (WarehouseListDS.Tables.Count > 0)
                foreach (DataRow row in WarehouseListDS.Tables[0].Rows)
                    comboBox.Items.Add(row["仓库名称"].ToString());
        }

        /// <summary>
        /// 正常的仓库返回其类型（“仓库”/“店铺”），已删除的返回“已删除”，不存在的返回“”。
        /// </summary>
        public string WarehouseNameState(string WarehouseName, ref string ErrorMessage)
        {
            try
            {
                DataSet ds = ClassDataBase.Query(ClassStaticData.LocalConnectionString, "SELECT 类型, 状态 FROM 仓库信息 WHERE 仓库名称=@p0", WarehouseName);
                if (ds.Tables[0].Rows.Count == 0)
                    return "";
                return ds.Tables[0].Rows[0]["状态"].ToString() == "正常" ? ds.Tables[0].Rows[0]["类型"].ToString() : "已删除";
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message + "\n";
                return "";
            }
        }

        public bool ActiveWarehouse(string WarehouseName, ref string ErrorMessage)
        {
            try
            {
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString, "UPDATE 仓库信息 SET 状态='正常' WHERE 仓库名称=@p0", WarehouseName);
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message + "\n";
                return false;
            }
        }
    }
}
