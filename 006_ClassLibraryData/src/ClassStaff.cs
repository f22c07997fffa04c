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

        /// <summary>
        /// 读取在职员工（状态为“正常”）。
        /// </summary>
        public bool Load(ref string ErrorMessage)
        {
            try
            {
                StaffListDS = ClassDataBase.Query(ClassStaticData.LocalConnectionString, "select 员工名称 from 员工信息 where 状态 = '正常' order by 员工名称");
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 第一项为提示“- 请输入或选择 -”，其后为员工名称。
        /// </summary>
        public void FillComboBox(ref ComboBox comboBox, int TipMode)
        {
            comboBox.Items.Clear();
            comboBox.Items.Add("- 请输入或选择 -");
            foreach (DataRow row in StaffListDS.Tables[0].Rows)
            {
                comboBox.Items.Add(row["员工名称"].ToString());
            }
        }

        /// <summary>
        /// 经手人框中的名称不在员工表中时加入为新员工；是已删除的员工时询问是否恢复，
        /// 用户不恢复时 ErrorMessage 为“用户取消恢复操作”并返回 false。
        /// </summary>
        public bool UpdateList(ref ComboBox comboBox, ref string ErrorMessage)
        {
            string StaffName = comboBox.Text.Trim();
            try
            {
                object state = ClassDataBase.Scalar(ClassStaticData.LocalConnectionString, "select 状态 from 员工信息 where 员工名称 = @p0", StaffName);
                if (state != null && state.ToString() == "正常")
                {
                    return true;
                }
                if (state != null)
                {
                    if (ClassStaticData.ShowMessage("经手人“" + StaffName + "”以前已被删除，是否恢复？", "恢复经手人", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        ErrorMessage += "用户取消恢复操作";
                        return false;
                    }
                    ClassDataBase.Execute(ClassStaticData.LocalConnectionString, "update 员工信息 set 状态 = '正常' where 员工名称 = @p0", StaffName);
                }
                else
                {
                    ClassDataBase.Execute(ClassStaticData.LocalConnectionString, "insert into 员工信息 (员工名称) values (@p0)", StaffName);
                }
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message;
                return false;
            }
            return Load(ref ErrorMessage);
        }
    }
}
