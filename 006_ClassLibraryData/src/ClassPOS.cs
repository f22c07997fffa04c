using System;
using System.Data;

namespace ClassLibraryData
{
    /// <summary>
    /// POS 收款机。
    /// </summary>
    public class ClassPOS
    {
        public DataSet POSListDS = new DataSet();

        public bool Load(ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 4");
        }

        public bool CanDelete(string POSID, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 4");
        }

        public bool Delete(string POSID, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 4");
        }

        public bool UpdateSalers(string POSID, string SalerString, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 4");
        }
    }
}
