using System;
using System.Data;

namespace ClassLibraryData
{
    /// <summary>
    /// 商品的会员价（按会员等级）。
    /// </summary>
    public class ClassMemberPrice
    {
        public DataSet AllMemberPriceListDS = new DataSet();

        public bool Add(string MerchandiseID, string MerchandiseName, string MemberLevel, decimal Price, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 5");
        }

        public bool Update(string MerchandiseID, string MerchandiseName, string MemberLevel, decimal Price, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 5");
        }
    }
}
