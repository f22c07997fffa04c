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

        /// <summary>
        /// 读取往来单位列表；IsVendor 为“是”时只读供货商（与一般往来单位），“%”时不限。
        /// </summary>
        public bool LoadIncremental(string ConnectionString, string IsVendor, string IsCustomer, string IsFundBargainer, string Other, ref string ErrorMessage)
        {
            try
            {
                BargainerListDS = ClassDataBase.Query(ConnectionString,
                    "select 往来单位名称 from 往来单位 where 状态 = '正常' and (@p0 = '%' or 类型 in ('供货商', '一般往来单位')) order by 往来单位名称", IsVendor);
                RowCount = BargainerListDS.Tables[0].Rows.Count;
                Loaded = true;
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 第一项为提示“- 请输入或选择 -”，其后为往来单位名称。
        /// </summary>
        public void FillComboBox(ref ComboBox comboBox, int TipMode, bool IncludePOSCustomer = true)
        {
            comboBox.Items.Clear();
            comboBox.Items.Add("- 请输入或选择 -");
            foreach (DataRow row in BargainerListDS.Tables[0].Rows)
            {
                comboBox.Items.Add(row["往来单位名称"].ToString());
            }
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
