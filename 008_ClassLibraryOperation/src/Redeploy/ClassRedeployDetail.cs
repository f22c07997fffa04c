using System;
using System.Data;

namespace ClassLibraryOperation.Redeploy
{
    /// <summary>
    /// 一张调拨单的明细行。
    /// </summary>
    public class ClassRedeployDetail
    {
        public string RedeployID = "";
        public DataSet RedeployDetailListDS = new DataSet();

        public ClassRedeployDetail(string redeployID)
        {
            RedeployID = redeployID;
        }

        public int GetNewNumber()
        {
            throw new NotImplementedException("issue 8");
        }

        public bool NumberExist(int Number)
        {
            throw new NotImplementedException("issue 8");
        }

        public bool Add(int Number, string MerchandiseID, string MerchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 8");
        }

        public bool Update(int Number, string MerchandiseID, string MerchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 8");
        }

        public decimal TotalMoney()
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
