/*
 * Reads SMS settings from the 系统参数 table, one row per setting keyed by 参数名称. Each getter passes a
 * setting name and a default to GetParameter, then either returns the text or compares it with a
 * fixed switch word to get a bool. A read error is appended to ErrorMessage while the default is
 * still returned, so a caller cannot tell a failed read from an unset value without checking
 * ErrorMessage.
 */
using System;
using System.Collections;

namespace ClassLibraryData
{
    /// <summary>
    /// 手机短信功能参数：考勤短信、管理端销售额短信、POS端销售额短信。
    /// 设置保存在商户数据库的“系统参数”表中；连接字符串尚未设置或没有该项设置时取默认值（关闭、空）。
    /// </summary>
    public class ClassMobileMessageParameter
    {
        public bool isLoad = false;
        public bool isLoadKQSetInfo = false;
        public bool isLoadManageSale = false;
        public bool isLoadPosSaleSet = false;

        // 考勤短信
        public bool KQMessageState = false;
        public string KQPhoneIDS = "";
        public bool KQBindThisComputer = false;

        // 管理端销售额短信
        public bool ManageSaleMessageState = false;
        public string ManageSalePhoneIDS = "";
        public bool ManageSaleIsContainDetail = true;
        public string ManageSaleSendWeek = "0000000";
        public string ManageSaleSendTime = "";

        // POS端销售额短信设置
        public ArrayList PosSaleSetArray = new ArrayList();

        /// <summary>
        /// 读取一项设置；连接字符串未设置或没有该项时返回 DefaultValue，出错时在 ErrorMessage 中给出原因。
        /// </summary>
        private string GetParameter(string ParameterName, string DefaultValue, ref string ErrorMessage)
        {
            // With no connection string the default is returned without querying, and ErrorMessage
            // is left untouched.
            if (ClassStaticData.LocalConnectionString == "")
            {
                return DefaultValue;
            }
            try
            {
                object v = ClassDataBase.Scalar(ClassStaticData.LocalConnectionString, "select 参数值 from 系统参数 where 参数名称 = @p0", ParameterName);
                // A missing row comes back as null and a NULL column as DBNull, and both fall back
                // to the default.
                if (v == null || v == DBNull.Value)
                {
                    return DefaultValue;
                }
                return v.ToString();
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return DefaultValue;
            }
        }

        public bool getKQMessageState(ref string ErrorMessage)
        {
            // Only the exact text "开启" counts as on, so any other stored value, including one with
            // extra spaces, reads as off.
            return GetParameter("考勤短信状态", "关闭", ref ErrorMessage) == "开启";
        }

        public string getKQPhoneIDS(ref string ErrorMessage)
        {
            return GetParameter("考勤短信接收手机", "", ref ErrorMessage);
        }

        public bool getKQBindState(ref string ErrorMessage)
        {
            return GetParameter("考勤短信绑定本机", "否", ref ErrorMessage) == "是";
        }

        public bool getManageSaleMessageState(ref string ErrorMessage)
        {
            return GetParameter("管理端销售额短信状态", "关闭", ref ErrorMessage) == "开启";
        }

        public string getManageSaleMessagePhoneIDS(ref string ErrorMessage)
        {
            return GetParameter("管理端销售额短信接收手机", "", ref ErrorMessage);
        }

        public bool getManageSaleIsContainDetail(ref string ErrorMessage)
        {
            // Unlike the other switches, this one is on when the setting is absent, because its
            // default "是" matches the compared value.
            return GetParameter("管理端销售额短信包含店铺明细", "是", ref ErrorMessage) == "是";
        }

        public string getManageSaleSendWeek(ref string ErrorMessage)
        {
            // The stored text is returned as is, with no check of its length or characters.
            return GetParameter("管理端销售额短信发送星期", "0000000", ref ErrorMessage);
        }

        public string getManageSaleSendTime(ref string ErrorMessage)
        {
            return GetParameter("管理端销售额短信发送时间", "", ref ErrorMessage);
        }

        /// <summary>
        /// POS端销售额短信设置，每项为一个收款机的设置；尚无设置时为空。
        /// </summary>
        public ArrayList getPosSaleSetInfo(ref string ErrorMessage)
        {
            ArrayList list = new ArrayList();
            string v = GetParameter("POS端销售额短信设置", "", ref ErrorMessage);
            // Items are separated by semicolons, and empty pieces are dropped, so "a;;b;" gives
            // two items and an unset value gives an empty list; items are not trimmed.
            foreach (string item in v.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                list.Add(item);
            }
            return list;
        }
    }
}
