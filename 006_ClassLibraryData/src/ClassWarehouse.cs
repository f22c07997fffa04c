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
            // issue 8: 最小实现（issue 4 负责）：未删除的店铺和仓库。
            try
            {
                WarehouseListDS = ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "select 仓库名称, 类型, 说明 from 仓库信息 where 状态 = '正常' order by 类型, 仓库名称");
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
            // issue 8: 最小实现（issue 4 负责）：第一项为 "- 请输入或选择 -"。
            comboBox.Items.Clear();
            comboBox.Items.Add("- 请输入或选择 -");
            foreach (DataRow Row in WarehouseListDS.Tables[0].Rows)
            {
                comboBox.Items.Add(Row["仓库名称"].ToString());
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
