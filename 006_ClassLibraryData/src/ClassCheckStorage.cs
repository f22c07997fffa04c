using System;
using System.Collections;
using System.Data;

namespace ClassLibraryData
{
    /// <summary>
    /// 盘点表：表头缓存 CheckStorageListDS，与其各行对应的明细对象 CheckStorageDetail（ClassLibraryOperation.MerchandiseStorage.ClassCheckStorageDetail）。
    /// </summary>
    public class ClassCheckStorage
    {
        public DataSet CheckStorageListDS = new DataSet();
        public ArrayList CheckStorageDetail = new ArrayList();

        public bool Add(string CheckStorageID, DateTime CheckStorageDate, string CheckMode, string Warehouse, string Staff, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 8");
        }

        public bool CheckStorageIDExist(string CheckStorageID, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 8");
        }

        public string GetNewCheckStorageID(ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 8");
        }

        public DataSet LoadCheckStorageDetail(string CheckStorageID, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
