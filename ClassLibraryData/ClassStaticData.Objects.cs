/*
 * Holds the program-wide instances of the business data classes as static fields. It also holds
 * values that selection and input dialogs leave for their callers to read. InitStaticObject must
 * run before the business objects are used, since every business object field except
 * mobileMessageParameter is null until then. Calling it again replaces every instance with a new
 * one and resets Survey to its default value.
 */
using System;

namespace ClassLibraryData
{
    /// <summary>
    /// 各业务数据对象、选择窗体的返回值（Choosed*）和问卷调查。
    /// InitStaticObject 只创建对象，不访问数据库（此时连接字符串尚未设置）。
    /// </summary>
    public static partial class ClassStaticData
    {
        public static ClassMerchandiseInfo MerchandiseInfo;
        public static ClassBargainer Bargainer;
        public static ClassStock Stock;
        public static ClassSell Sell;
        public static ClassCheckStorage CheckStorage;
        public static ClassRedeploy Redeploy;
        public static ClassMemberBaseInfo MemberBaseInfo;
        public static ClassMemberPrice MemberPrice;
        public static ClassBuyerLevel BuyerLevel;
        public static ClassWarehouse Warehouse;
        public static ClassStaff Staff;
        public static ClassAccount Account;
        public static ClassPayoutCategory PayoutCategory;
        public static ClassPOS POS;
        public static ClassMerchandiseStorage MerchandiseStorage;
        /// <summary>
        /// Seven instances of one attribute class; InitStaticObject binds each to its own attribute
        /// name.
        /// </summary>
        public static ClassMerchandiseAttribute MerchandiseUnit, MerchandiseSize, MerchandiseColor, MerchandiseSpecification,
            MerchandiseModel, MerchandiseVendor, MerchandiseBand;
        public static ClassFeedback Feedback;
        public static ClassMemo Memo;
        public static ClassLibraryOperation.MobileMessage.MobileMessage mobileMessage;
        /// <summary>
        /// Initialized here and created again by InitStaticObject, so calling it discards any
        /// values set earlier.
        /// </summary>
        public static ClassMobileMessageParameter mobileMessageParameter = new ClassMobileMessageParameter();

        // 选择窗体的返回值
        public static string ChoosedMerchandiseID = "";
        /// <summary>
        /// Like ChoosedMerchandiseID above, these are written by a chooser and read by the code
        /// that opened it. They start as '' or false.
        /// </summary>
        public static string ChoosedCatagoryID = "";
        public static bool ChoosedRoot = false;
        public static string ChoosedBargainerMode = "";
        public static string ChoosedBargainerName = "";
        public static string ChoosedMemberID = "";
        public static string ChoosedWarehouseMode = "";
        public static string ChoosedWarehouseName = "";
        public static string ChoosedStaffName = "";
        public static string ChoosedPOSID = "";
        public static string ChoosedAccountName = "";

        // 折扣等对话框输入的数值
        public static decimal UserInputNubmer = 0;

        // 商品分类树的根节点名称
        public static string merchandiseTreeRootNodeName = "商品分类";

        // 问卷调查（退出时显示），由主窗体的 LoadSurvey 填写
        public struct SurveyStruct
        {
            public string[] QNumber;
            public string[] Q;
            public string[] A0;
            public string[] A1;
            public string[] A2;
            public string[] A3;
            public int[] C;
            public bool Loaded;
            public int QuestionCount;
        }
        /// <summary>
        /// A struct, so the assignment in InitStaticObject resets Loaded to false, QuestionCount to
        /// 0 and every array to null.
        /// </summary>
        public static SurveyStruct Survey;

        /// <summary>
        /// 创建各业务数据对象。不访问数据库。
        /// </summary>
        public static void InitStaticObject()
        {
            MerchandiseInfo = new ClassMerchandiseInfo();
            Bargainer = new ClassBargainer();
            Stock = new ClassStock();
            Sell = new ClassSell();
            CheckStorage = new ClassCheckStorage();
            Redeploy = new ClassRedeploy();
            MemberBaseInfo = new ClassMemberBaseInfo();
            MemberPrice = new ClassMemberPrice();
            BuyerLevel = new ClassBuyerLevel();
            Warehouse = new ClassWarehouse();
            Staff = new ClassStaff();
            Account = new ClassAccount();
            PayoutCategory = new ClassPayoutCategory();
            POS = new ClassPOS();
            MerchandiseStorage = new ClassMerchandiseStorage();
            // Each string names the attribute that instance handles: units, sizes, colours,
            // specifications, models, vendors and brands.
            MerchandiseUnit = new ClassMerchandiseAttribute("计量单位");
            MerchandiseSize = new ClassMerchandiseAttribute("尺码");
            MerchandiseColor = new ClassMerchandiseAttribute("颜色");
            MerchandiseSpecification = new ClassMerchandiseAttribute("规格");
            MerchandiseModel = new ClassMerchandiseAttribute("型号");
            MerchandiseVendor = new ClassMerchandiseAttribute("厂商");
            MerchandiseBand = new ClassMerchandiseAttribute("品牌");
            Feedback = new ClassFeedback();
            Memo = new ClassMemo();
            mobileMessage = new ClassLibraryOperation.MobileMessage.MobileMessage();
            mobileMessageParameter = new ClassMobileMessageParameter();
            Survey = new SurveyStruct();
        }
    }
}
