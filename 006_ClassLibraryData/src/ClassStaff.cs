using System;
using System.Data;
using System.Windows.Forms;

namespace ClassLibraryData
{
    /// <summary>
    /// 员工列表（经手人下拉框）。
    /// </summary>
    public class ClassStaff
    {

        // issue 6 的进货单需要员工列表：此处为最简实现，由 issue 4 完成
        private DataSet StaffListDS = new DataSet();

        public bool Load(ref string ErrorMessage)
        {
            try
            {
                StaffListDS = ClassDataBase.Query(ClassStaticData.LocalConnectionString, "SELECT 员工名称 FROM 员工信息 WHERE 状态='正常' ORDER BY 员工名称");
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message + "\n";
                return false;
            }
        }

        public void FillComboBox(ref ComboBox comboBox, int TipMode)
        {
            comboBox.Items.Clear();
            comboBox.Items.Add(TipMode == 1 ? "- 请输入或选择 -" : "- 请选择 -");
            if (StaffListDS.Tables.Count > 0)
                foreach (DataRow row in StaffListDS.Tables[0].Rows)
                    comboBox.Items.Add(row["员工名称"].ToString());
        }

        /// <summary>
        /// 列表中没有的经手人名称作为新员工加入。
        /// </summary>
        public bool UpdateList(ref ComboBox comboBox, ref string ErrorMessage)
        {
            string name = comboBox.Text.Trim();
            if (name == "" || name.StartsWith("- ") || comboBox.Items.Contains(name))
                return true;
            try
            {
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString, "INSERT OR IGNORE INTO 员工信息 (员工名称) VALUES (@p0)", name);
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
