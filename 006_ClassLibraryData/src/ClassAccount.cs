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

        public DataSet AccountListDS = new DataSet();

        /// <summary>
        /// 读取在用的资金账户（状态为“正常”）。
        /// </summary>
        public bool Load(ref string ErrorMessage)
        {
            try
            {
                AccountListDS = ClassDataBase.Query(ClassStaticData.LocalConnectionString, "select 账户名称 from 资金账户 where 状态 = '正常' order by 账户名称");
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message;
                return false;
            }
        }

        public void FillComboBox(ref ComboBox comboBox)
        {
            comboBox.Items.Clear();
            foreach (DataRow row in AccountListDS.Tables[0].Rows)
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
