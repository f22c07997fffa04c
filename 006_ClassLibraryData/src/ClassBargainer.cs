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

        // issue 6 的进货单需要供货商列表：此处为最简实现（“是”只取供货商和一般往来单位），由 issue 5 完成
        public bool LoadIncremental(string ConnectionString, string IsVendor, string IsCustomer, string IsFundBargainer, string Other, ref string ErrorMessage)
        {
            try
            {
                BargainerListDS = ClassDataBase.Query(ConnectionString,
                    "SELECT 往来单位名称, 类型, 联系电话, 邮政地址 FROM 往来单位 WHERE 状态='正常' AND (@p0<>'是' OR 类型 IN ('供货商','一般往来单位')) ORDER BY 往来单位名称", IsVendor);
                RowCount = BargainerListDS.Tables[0].Rows.Count;
                Loaded = true;
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message + "\n";
                return false;
            }
        }

        /// <summary>
        /// 第 0 项为提示，第 1 项为“一般往来单位”，其后为其他往来单位。
        /// </summary>
        public void FillComboBox(ref ComboBox comboBox, int TipMode, bool IncludePOSCustomer = true)
        {
            comboBox.Items.Clear();
            comboBox.Items.Add(TipMode == 1 ? "- 请输入或选择 -" : "- 请选择 -");
            comboBox.Items.Add("一般往来单位");
            if (BargainerListDS.Tables.Count > 0)
                foreach (DataRow row in BargainerListDS.Tables[0].Rows)
                {
                    string name = row["往来单位名称"].ToString();
                    if (name != "一般往来单位" && (IncludePOSCustomer || name.Trim() != "POS零售客户"))
                        comboBox.Items.Add(name);
                }
        }

        /// <summary>
        /// 名称相同或包含输入文字的第一个往来单位，没有时为 null。
        /// </summary>
        public DataRow Decode(string InputString)
        {
            if (BargainerListDS.Tables.Count == 0 || InputString.Trim() == "")
                return null;
            string text = InputString.Trim().Replace("'", "''");
            DataRow[] rows = BargainerListDS.Tables[0].Select("往来单位名称='" + text + "'");
            if (rows.Length == 0)
                rows = BargainerListDS.Tables[0].Select("往来单位名称 LIKE '%" + text.Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]") + "%'");
            return rows.Length > 0 ? rows[0] : null;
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

        /// <summary>
        /// 应付给该往来单位的余额：往来账目中账目类型为“应付”的金额之和（含期初）。
        /// </summary>
        public bool GetBargainerBalance(string BargainerName, ref decimal Balance, ref string ErrorMessage)
        {
            try
            {
                Balance = Convert.ToDecimal(ClassDataBase.Scalar(ClassStaticData.LocalConnectionString,
                    "SELECT TOTAL(金额) FROM 往来账目 WHERE 往来单位名称=@p0 AND 账目类型='应付'", BargainerName));
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage = ErrorMessage + ex.Message + "\n";
                return false;
            }
        }

        public bool SetOnlineInfo(string Type, bool CanUse, string BargainerName, string Password, bool AllowQueryPrice, string QueryStorage, string ObjectKind, out string Message)
        {
            throw new NotImplementedException("issue 5");
        }
    }
}
