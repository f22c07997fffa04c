using System;
using System.Data;

namespace ClassLibraryData
{
    /// <summary>
    /// 支出分类。
    /// </summary>
    public class ClassPayoutCategory
    {
        public DataSet PayoutCategoryListDS = new DataSet();
        public int RowCount = 0;

        public bool Load(ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 4");
        }

        public bool Add(string PayoutName, string SummaryCategory, string IsEnable, string Memo, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 4");
        }

        public bool Update(string PayoutName, string SummaryCategory, string IsEnable, string Memo, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 4");
        }

        public bool PayoutNameExist(string PayoutName)
        {
            throw new NotImplementedException("issue 4");
        }
    }
}
