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

        public bool Load(ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 4");
        }

        public void FillComboBox(ref ComboBox comboBox)
        {
            throw new NotImplementedException("issue 4");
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
