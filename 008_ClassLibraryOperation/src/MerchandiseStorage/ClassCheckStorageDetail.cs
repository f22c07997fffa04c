using System;
using System.Data;

namespace ClassLibraryOperation.MerchandiseStorage
{
    /// <summary>
    /// 一张盘点表的明细行。
    /// </summary>
    public class ClassCheckStorageDetail
    {
        public string CheckStorageID = "";
        public DataSet CheckStorageDetailListDS = new DataSet();

        public ClassCheckStorageDetail(string checkStorageID)
        {
            CheckStorageID = checkStorageID;
        }

        public bool Load(ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 8");
        }

        public bool Add(string MerchandiseID, string MerchandiseName, string Unit, decimal BookAmount, decimal CheckedAmount, decimal SurplusAmount, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 8");
        }

        public bool Update(string MerchandiseID, decimal BookAmount, decimal IncrementAmount, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 8");
        }

        public bool Delete(string MerchandiseID, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 8");
        }

        public bool MerchandiseExist(string MerchandiseID)
        {
            throw new NotImplementedException("issue 8");
        }

        public decimal GetChechedAmount(string MerchandiseID)
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
