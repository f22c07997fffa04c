/*
 * Reads the merchant's name/value settings into a private dictionary, then turns each setting into
 * a typed public field, using a default when it is missing or unreadable. The Get overloads do the
 * conversion, and the decimal rate and the lock date are parsed inline. SaveParameter writes one
 * pair and updates the dictionary but not the typed fields, which change only on the next
 * LoadAllParameters. Web addresses come separately from the XML config file through GetURL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using ClassLibraryCommon;

namespace ClassLibraryData
{
    /// <summary>
    /// 系统参数：商户的参数保存在商户数据库的“系统参数”表中，LoadAllParameters 读入，缺少的取默认值；
    /// 网址取自程序配置文件，没有时用默认网址。
    /// </summary>
    public partial class ClassSystemParameter
    {
        public string UserInfoString = "";
        public string MerchandiseNotPictureURL = "NoPicture.png";
        public string CalneTraSCBHeader = "";
        public string CalneTraShowVersion = "";
        public string ServerAddress = "";
        public string RecommendMoneyFunction = "关闭";

        /// <summary>
        /// Set only by the Get…URL methods, and each stays empty until its key is found in the
        /// config file.
        /// </summary>
        public string SCBDiscusURL = "", SCBWebSiteURL = "", StaffOperateRecordURL = "", VideoClassURL = "", SCB近期优惠活动URL = "";
        /// <summary>
        /// Nothing in this class copies these defaults into the fields above.
        /// </summary>
        public string SCBDiscusURLDefault = "http://www.retail-suite.example/forum";
        public string SCBWebSiteURLDefault = "http://www.retail-suite.example";
        public string StaffOperateRecordURLDefault = "http://www.retail-suite.example/record";
        public string VideoClassURLDefault = "http://www.retail-suite.example/index.php/chaozhiban-jiaoxue";
        public string SCB近期优惠活动URLDefault = "http://www.retail-suite.example/news";

        // 商户参数（系统参数表），括号内为默认值
        public string MemberFunctionState = "关闭";
        public string MemberAutoGrade = "是";
        public decimal MemberIntegralRate = 1;
        public string BillMemo = "";
        public string CompanyName = "";
        public string CompanyTel = "";
        public string CompanyAddress = "";
        public string REFCostUpdateMode = "全自动";
        public string WeightSell = "";
        public string ChainStoreCategory = "总店";
        public string MerchandisePicturePathRoot = "";
        public int MerchandiseNameMode = 0;
        public int StorageCodeLength = 0;
        public int BarCodeLength = 0;
        public int BillMode = 0;
        public bool ShowDiagram = true;
        public bool ShowQQ = false;
        public bool AllowUserEditPOSBillMemo = false;
        public bool NeedInputUserInfo = false;
        public bool allowChangeUserID = false;
        public bool MerchandiseAutoCode = true;
        public bool NotShowBargainerInBill = false;
        public bool isShowMerchandisePicture = true;
        public bool StockBillPrintPayState = true;
        public bool AllowLowThanMinPrice = false;
        public bool dataLocked = false;
        /// <summary>
        /// MinValue means no lock date was stored, or the stored text failed to parse.
        /// </summary>
        public DateTime dataLockedDate = DateTime.MinValue;

        /// <summary>
        /// Raw text from 系统参数 keyed by 参数名称. LoadAllParameters rebuilds it and SaveParameter keeps
        /// it current.
        /// </summary>
        private Dictionary<string, string> values = new Dictionary<string, string>();

        private string Get(string name, string defaultValue)
        {
            string v;
            // A missing key returns the default. An empty stored value stays empty and is not
            // replaced.
            return values.TryGetValue(name, out v) ? v : defaultValue;
        }

        private bool Get(string name, bool defaultValue)
        {
            // Only the exact text 是 reads as true, so 否, 1 or any other text reads as false. For a
            // missing key the default is first turned into 是 or 否.
            return Get(name, defaultValue ? "是" : "否") == "是";
        }

        private int Get(string name, int defaultValue)
        {
            int v;
            // A missing key yields an empty string, which fails to parse, so the default is used;
            // stored text such as abc behaves the same way.
            return int.TryParse(Get(name, ""), out v) ? v : defaultValue;
        }

        public bool LoadAllParameters(bool outOfDate, ref string errorMessage)
        {
            try
            {
                // Cleared before the query. A failed query therefore leaves the dictionary empty,
                // while the typed fields keep their previous values because the method returns
                // before reassigning them.
                values.Clear();
                // For duplicate names, the last row read wins.
                foreach (DataRow row in ClassDataBase.Query(ClassStaticData.LocalConnectionString, "select 参数名称, 参数值 from 系统参数").Tables[0].Rows)
                    values[row["参数名称"].ToString()] = row["参数值"].ToString();
            }
            catch (Exception ex)
            {
                errorMessage += ex.Message;
                return false;
            }
            MemberFunctionState = Get("会员管理功能", "关闭");
            MemberAutoGrade = Get("会员自动晋级", "是");
            decimal rate;
            // Invariant culture, so text such as 1.5 parses the same under any regional setting.
            // Text that fails to parse gives 1.
            MemberIntegralRate = decimal.TryParse(Get("会员积分比率", "1"), NumberStyles.Number, CultureInfo.InvariantCulture, out rate) ? rate : 1;
            BillMemo = Get("单据备注", "");
            CompanyName = Get("商户名称", "");
            CompanyTel = Get("商户电话", "");
            CompanyAddress = Get("商户地址", "");
            REFCostUpdateMode = Get("参考成本更新方式", "全自动");
            WeightSell = Get("称重销售", "");
            ChainStoreCategory = Get("连锁店类别", "总店");
            MerchandisePicturePathRoot = Get("商品图片目录", "");
            MerchandiseNameMode = Get("商品名称显示方式", 0);
            StorageCodeLength = Get("店内码长度", 0);
            BarCodeLength = Get("条形码长度", 0);
            BillMode = Get("单据打印方式", 0);
            ShowDiagram = Get("显示导航图", true);
            ShowQQ = Get("显示在线客服", false);
            AllowUserEditPOSBillMemo = Get("允许修改收款机小票备注", false);
            NeedInputUserInfo = Get("需要填写商户资料", false);
            allowChangeUserID = Get("允许修改商户名称", false);
            MerchandiseAutoCode = Get("商品自动编码", true);
            NotShowBargainerInBill = Get("单据不显示往来单位联系方式", false);
            isShowMerchandisePicture = Get("显示商品图片", true);
            StockBillPrintPayState = Get("进货单打印付款情况", true);
            AllowLowThanMinPrice = Get("允许低于最低售价销售", false);
            dataLocked = Get("单据锁定", false);
            DateTime date;
            dataLockedDate = DateTime.TryParse(Get("单据锁定日期", ""), CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date : DateTime.MinValue;
            return true;
        }

        /// <summary>
        /// 保存一个商户参数（系统参数表）。
        /// </summary>
        public bool SaveParameter(string name, string value, ref string errorMessage)
        {
            try
            {
                // SQLite's insert or replace swaps out a row that conflicts on a unique constraint
                // instead of raising an error.
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString, "insert or replace into 系统参数 (参数名称, 参数值) values (@p0, @p1)", name, value);
                // The dictionary changes only after the write succeeds. Fields such as CompanyName
                // keep their old values until LoadAllParameters runs again.
                values[name] = value;
                return true;
            }
            catch (Exception ex)
            {
                errorMessage += ex.Message;
                return false;
            }
        }

        public bool SaveAllLotusSystemParameter(string name, string value, ref string errorMessage)
        {
            return SaveParameter(name, value, ref errorMessage);
        }

        public bool GetRecommendMoneyState(ref string errorMessage)
        {
            try
            {
                // Queries the table directly, bypassing the dictionary.
                object v = ClassDataBase.Scalar(ClassStaticData.LocalConnectionString, "select 参数值 from 系统参数 where 参数名称 = @p0", "推广获奖金功能");
                // No row gives null, which reads as 关闭. A stored NULL comes back as DBNull, whose
                // text is empty.
                RecommendMoneyFunction = v == null ? "关闭" : v.ToString();
                return true;
            }
            catch (Exception ex)
            {
                errorMessage += ex.Message;
                return false;
            }
        }

        private bool GetURL(string key, ref string url, ref string warning)
        {
            string v = ClassXML.Read(ClassStaticData.AppConfigFileName, key);
            if (v == "")
            {
                warning = "配置文件中没有" + key;
                return false;
            }
            // The field changes only on success. On failure it keeps its old value and warning
            // names the missing key.
            url = v;
            return true;
        }

        /// <summary>
        /// Each wrapper passes its own field by ref, so GetURL writes straight into it.
        /// </summary>
        public bool GetSCBDiscusURL(ref string warning) { return GetURL("SCBDiscusURL", ref SCBDiscusURL, ref warning); }
        public bool GetSCBWebSiteURL(ref string warning) { return GetURL("SCBWebSiteURL", ref SCBWebSiteURL, ref warning); }
        public bool GetStaffOperateRecordURL(ref string warning) { return GetURL("StaffOperateRecordURL", ref StaffOperateRecordURL, ref warning); }
        public bool GetVideoClassURL(ref string warning) { return GetURL("VideoClassURL", ref VideoClassURL, ref warning); }
        public bool Get近期优惠活动URL(ref string warning) { return GetURL("SCB近期优惠活动URL", ref SCB近期优惠活动URL, ref warning); }
    }
}
