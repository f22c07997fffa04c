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
        public DataSet StaffListDS = new DataSet();

        public bool Load(ref string ErrorMessage)
        {
            // issue 8: 最小实现（issue 4 负责）：未删除的员工。
            try
            {
                StaffListDS = ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "select 员工名称 from 员工信息 where 状态 = '正常' order by 员工名称");
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        public void FillComboBox(ref ComboBox comboBox, int TipMode)
        {
            // issue 8: 最小实现（issue 4 负责）：第一项为 "- 请输入或选择 -"，然后是员工名称。
            comboBox.Items.Clear();
            comboBox.Items.Add("- 请输入或选择 -");
            foreach (DataRow Row in StaffListDS.Tables[0].Rows)
            {
                comboBox.Items.Add(Row["员工名称"].ToString());
            }
        }

        public bool UpdateList(ref ComboBox comboBox, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 4");
        }
    }
}
