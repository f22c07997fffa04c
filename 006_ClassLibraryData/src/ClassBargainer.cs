using System;
using System.Data;
using System.Windows.Forms;

namespace ClassLibraryData
{
    /// <summary>
    /// 往来单位（客户、供货商、资金往来单位）：列表、期初余额、在线查询设置。
    /// </summary>
    public class ClassBargainer
    {
        public DataSet BargainerListDS = new DataSet();
        public int RowCount = 0;
        public bool Loaded = false;

        public bool LoadIncremental(string ConnectionString, string IsVendor, string IsCustomer, string IsFundBargainer, string Other, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 5");
        }

        public void FillComboBox(ref ComboBox comboBox, int TipMode, bool IncludePOSCustomer = true)
        {
            throw new NotImplementedException("issue 5");
        }

        public DataRow Decode(string InputString)
        {
            throw new NotImplementedException("issue 5");
        }

        public bool BargainerNameExist(string BargainerName)
        {
            throw new NotImplementedException("issue 5");
        }

        public string BargainerNameState(string BargainerName, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 5");
        }

        public string GetNewMemberID(ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 5");
        }

        public bool UpdateBargainerName(string OldBargainerName, string NewBargainerName, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 5");
        }

        public bool InitDueMoney(string BargainerName, decimal InitMoney, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 5");
        }

        public bool InitReceivableMoney(string BargainerName, decimal InitMoney, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 5");
        }

        public bool InitBLMoney(string BargainerName, decimal InitMoney, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 5");
        }

        public bool GetBargainerBalance(string BargainerName, ref decimal Balance, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 6");
        }

        public bool SetOnlineInfo(string Type, bool CanUse, string BargainerName, string Password, bool AllowQueryPrice, string QueryStorage, string ObjectKind, out string Message)
        {
            throw new NotImplementedException("issue 5");
        }
    }
}
