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
        private DataSet staffListDS = new DataSet();

        public bool Load(ref string ErrorMessage)
        {
            // issue 9 用到的最小实现（issue 4 负责本成员）
            try
            {
                staffListDS = ClassDataBase.Query(ClassStaticData.LocalConnectionString, "select 员工名称 from 员工信息 where 状态 = '正常' order by rowid");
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
            // issue 9 用到的最小实现（issue 4 负责本成员）：先放提示项，再放员工名称
            comboBox.Items.Clear();
            comboBox.Items.Add(TipMode == 1 ? "- 请输入或选择 -" : TipMode == 3 ? "- 保留原值 -" : "- 请选择 -");
            foreach (DataRow row in staffListDS.Tables[0].Rows)
            {
                comboBox.Items.Add(row["员工名称"].ToString());
            }
        }

        public bool UpdateList(ref ComboBox comboBox, ref string ErrorMessage)
        {
            // issue 9 用到的最小实现（issue 4 负责本成员）：新输入的员工名称加入员工信息
            string name = comboBox.Text.Trim();
            if (name == "" || name.StartsWith("- ") || comboBox.Items.Contains(name))
                return true;
            try
            {
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString, "insert or ignore into 员工信息 (员工名称) values (@p0)", name);
                comboBox.Items.Add(name);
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
