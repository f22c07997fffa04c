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
            // issue 9 用到的最小实现（issue 5 负责本成员）：各参数为“是”时取该类型，为“%”时不限类型
            try
            {
                string all = (IsVendor == "%" || IsCustomer == "%" || IsFundBargainer == "%" || Other == "%") ? "是" : "否";
                BargainerListDS = ClassDataBase.Query(ConnectionString,
                    "select * from 往来单位 where 状态 = '正常' and (@p0 = '是' or (@p1 = '是' and 类型 = '供货商') or (@p2 = '是' and 类型 = '客户') or (@p3 = '是' and 类型 = '资金往来单位')) order by rowid",
                    all, IsVendor, IsCustomer, IsFundBargainer);
                RowCount = BargainerListDS.Tables[0].Rows.Count;
                Loaded = true;
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        public void FillComboBox(ref ComboBox comboBox, int TipMode, bool IncludePOSCustomer = true)
        {
            // issue 9 用到的最小实现（issue 5 负责本成员）
            comboBox.Items.Clear();
            comboBox.Items.Add(TipMode == 1 ? "- 请输入或选择 -" : "- 请选择 -");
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
            // issue 9 用到的最小实现（issue 6 负责本成员）：应付余额 = Σ往来账目.金额
            try
            {
                Balance = Convert.ToDecimal(ClassDataBase.Scalar(ClassStaticData.LocalConnectionString,
                    "select ifnull(sum(金额), 0) from 往来账目 where 往来单位名称 = @p0 and 账目类型 = '应付'", BargainerName));
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        public bool SetOnlineInfo(string Type, bool CanUse, string BargainerName, string Password, bool AllowQueryPrice, string QueryStorage, string ObjectKind, out string Message)
        {
            throw new NotImplementedException("issue 5");
        }
    }
}
