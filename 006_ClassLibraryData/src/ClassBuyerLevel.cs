using System;
using System.Data;

namespace ClassLibraryData
{
    /// <summary>
    /// 客户（会员）等级，按显示顺序排列。
    /// </summary>
    public class ClassBuyerLevel
    {
        public DataSet BuyerLevelListDS = new DataSet();

        public bool Load(ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 5");
        }

        public bool Delete(string BuyerLevelName, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 5");
        }

        public bool MoveUp(int RowIndex, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 5");
        }

        public bool MoveDown(int RowIndex, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 5");
        }
    }
}
