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

        public bool Load(ref string ErrorMessage)
        {
            // issue 9 用到的最小实现（issue 4 负责本成员）：正常状态的店铺/仓库，仓库简称即仓库名称
            try
            {
                WarehouseListDS = ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "select 仓库名称 as 仓库简称, 仓库名称, 类型, 说明 from 仓库信息 where 状态 = '正常' order by rowid");
                Loaded = true;
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        public void FillComboBox(ref ComboBox comboBox)
        {
            // issue 9 用到的最小实现（issue 4 负责本成员）
            comboBox.Items.Clear();
            comboBox.Items.Add("- 请选择 -");
            foreach (DataRow row in WarehouseListDS.Tables[0].Rows)
            {
                comboBox.Items.Add(row["仓库简称"].ToString());
            }
        }

        public string WarehouseNameState(string WarehouseName, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 4");
        }

        public bool ActiveWarehouse(string WarehouseName, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 4");
        }
    }
}
