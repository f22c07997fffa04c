using System;
using System.Data;
using System.Windows.Forms;

namespace ClassLibraryData
{
    /// <summary>
    /// 资金账户和核算类别。
    /// </summary>
    public class ClassAccount
    {
        public DataSet SummaryCategoryListDS = new DataSet();
        public int SummaryCategoryListRowCount = 0;
        public bool BalanceListLoaded = false;
        private DataSet accountListDS = new DataSet();

        public bool Load(ref string ErrorMessage)
        {
            // issue 9 用到的最小实现（issue 4 负责本成员）
            try
            {
                accountListDS = ClassDataBase.Query(ClassStaticData.LocalConnectionString, "select 账户名称 from 资金账户 where 状态 = '正常' order by rowid");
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
            foreach (DataRow row in accountListDS.Tables[0].Rows)
            {
                comboBox.Items.Add(row["账户名称"].ToString());
            }
        }

        public bool LoadSummaryCategoryList(ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 4");
        }

        public void FillLoadSummaryCategoryComboBox(ref ComboBox comboBox, string Category)
        {
            throw new NotImplementedException("issue 4");
        }
    }
}
