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

        // issue 6 的进货单需要账户列表：此处为最简实现，由 issue 4 完成
        private DataSet AccountListDS = new DataSet();

        public bool Load(ref string ErrorMessage)
        {
            try
            {
                AccountListDS = ClassDataBase.Query(ClassStaticData.LocalConnectionString, "SELECT 账户名称 FROM 资金账户 WHERE 状态='正常' ORDER BY 账户名称");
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
            comboBox.Items.Add("- 请选择 -");
            if (AccountListDS.Tables.Count > 0)
                foreach (DataRow row in AccountListDS.Tables[0].Rows)
                    comboBox.Items.Add(row["账户名称"].ToString());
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
