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
            throw new NotImplementedException("issue 4");
        }

        public void FillComboBox(ref ComboBox comboBox)
        {
            throw new NotImplementedException("issue 4");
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
