/*
 * Lets a user enter the opening balance between the business and one supplier, customer/member or
 * fund counterparty, with the kind chosen by the mode given to the constructor. On first
 * activation the matching counterparty list is loaded into the combo box. Choosing an entry looks
 * up its stored opening balance in the shared bargainer dataset and shows it in the amount box.
 * Typing in the amount box marks the data modified and records the counterparty in LastBargainer,
 * so later save prompts (on selection change, combo text change or closing) save to that
 * counterparty. Saving dispatches by mode to a routine that validates the name and amount and
 * stores only when the amount differs from SavedInitMoney; in customer mode an 8+ digit number is
 * handled as a member ID.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryCommon;

namespace ClassLibraryBaseInfo.BargainerInfo
{
    public partial class FormBargainerMoneyBookInit : Form
    {
        /// <summary>
        /// 功能类型：0为初始化供货商对应的应付账款；
        ///           1为初始化客户对应的应收账款；
        ///           2为初始化资金往来单位对应的资金往来余额。
        /// </summary>
        private int RunningMode;

        /// <summary>
        /// Cleared on the first Activated event so that the list load and initial selection in the
        /// Activated handler run once, not every time the form regains focus.
        /// </summary>
        private bool FirstActive = true;

        /// <summary>
        /// When false, textBoxMoney_TextChanged ignores changes; code sets it false around its own
        /// writes to the amount box so that showing a stored balance neither marks the data
        /// modified nor overwrites LastBargainer.
        /// </summary>
        private bool isUserOpertate = true;                            
        /// <summary>
        /// Name of the counterparty whose amount the user last edited, captured from the combo text
        /// on each user edit of the amount box. When non-empty, the save routines use it instead of
        /// the current combo text, so a save prompted after the combo has moved on still targets
        /// the counterparty the amount was typed for; it is reset to empty after such a prompted
        /// save succeeds.
        /// </summary>
        private string LastBargainer="";

        /// <summary>
        /// 保存的往来账款金额
        /// </summary>
        private decimal SavedInitMoney;
        /// <summary>
        /// 往来账款初始化金额是否发生过改变
        /// </summary>
        private bool DataModified;

        /// <summary>
        /// Only stores the mode; a value other than 0, 1 or 2 falls through every switch in this
        /// class, leaving the designer captions, an empty list, and a save that returns false.
        /// </summary>
        public FormBargainerMoneyBookInit(int runningMode)
        {
            InitializeComponent();

            RunningMode = runningMode;

            // Resets the shared Bargainer object's Loaded flag before this form's first
            // LoadIncremental call on activation; what the flag changes is decided inside that
            // object.
            ClassStaticData.Bargainer.Loaded = false;
        }
                
        /// <summary>
        /// Sets the captions and the sign convention for the mode: a positive amount means the
        /// business owes the supplier or fund counterparty, or the customer/member owes the
        /// business; a negative amount means the reverse, e.g. -100 is a 100 prepayment or loan the
        /// other way.
        /// </summary>
        private void FormBargainerMoneyBookInit_Load(object sender, EventArgs e)
        {
            switch (RunningMode)
            {
                case 0:     //初始化供货商对应的应付账款
                    labelBargainerName.Text = "供货商";
                    labelMoneyName.Text = "欠款金额";
                    labelTip.Text = "    如果您欠供货商钱，请在此处输入正数，例如：100，表示您欠该供货商100元货款；\n" +
                                    "    如果是供货商欠您的钱，请在此处输入负数，例如：-100，表示您预先付给该供货商100元。";
                    break;
                case 1:     //初始化客户对应的应收账款
                    labelBargainerName.Text = "客户/会员";
                    labelMoneyName.Text = "欠款金额";
                    labelTip.Text = "    如果客户/会员欠您的钱，请在此处输入正数，例如：100，表示该客户/会员欠您100元货款；\n" +
                                    "    如果是您欠客户/会员的钱，请在此处输入负数，例如：-100，表示该客户/会员预先付给您100元。";
                    break;
                case 2:     //初始化资金往来单位对应的资金往来余额
                    labelBargainerName.Text = "资金往来单位";
                    labelMoneyName.Text = "欠款金额";
                    labelTip.Text = "    从此往来单位借入过资金且至今尚未还出的按实际金额输入既可（即输入正数，例如：100）；\n" +
                                    "    如果是您借出给此往来单位资金且至今尚未收回（还入）的请在此输入负数（例如：-100）。";
                    break;
                default:
                    break;
            }
        }

        private void FormBargainerMoneyBookInit_Activated(object sender, EventArgs e)
        {
            if (FirstActive)
            {
                FirstActive = false;

                // Repaints the form before the list load so the controls are drawn while the load
                // below runs.
                this.Refresh();

                switch (RunningMode)
                { 
                    case 0:     //初始化供货商对应的应付账款
                        LoadVendorList();
                        break;
                    case 1:     //初始化客户对应的应收账款
                        LoadBuyerList();
                        break;
                    case 2:     //初始化资金往来单位对应的资金往来余额
                        LoadMoneyBargainerList();
                        break;
                    default:
                        break;
                }

                // Setting SelectedIndex fires comboBoxBargainer_SelectedIndexChanged, which loads
                // the first entry's balance unless its text is the "- 请选择 -" placeholder and moves
                // focus to the amount box; the Focus call that follows returns focus to the combo
                // box.
                if (comboBoxBargainer.Items.Count > 0)
                {
                    comboBoxBargainer.SelectedIndex = 0;
                }
                comboBoxBargainer.Focus();
            }
        }

        /// <summary>
        /// The three list loaders share one pattern and differ in which of the four filter
        /// arguments is "是" (the rest "%"), in the error code and in the titles: per the callers'
        /// comments, the first position selects suppliers, the second customers and the third fund
        /// counterparties.
        /// </summary>
        private void LoadMoneyBargainerList()
        {
            string message = "";
            // The wait message is hidden on both branches, in the failure case before the error
            // dialog is shown.
            ClassWaitMessage waitMessage = new ClassWaitMessage("正在装在数据，请稍候......");
            waitMessage.Show();

            //从资金往来单位业务管理基本信息查询资金往来单位，将结果赋给combox.Data.DataTable 
            if (ClassStaticData.Bargainer.LoadIncremental(ClassStaticData.LocalCacheConnectionString,
                "%", "%", "是", "%", ref message))
            {
                ClassStaticData.Bargainer.FillComboBox(ref comboBoxBargainer,1,false); //解析往来单位信息到comboBoxBargainer下拉框，第2项不是"POS零售客户"
                waitMessage.Hide();
            }
            else
            {
                waitMessage.Hide();
                // The failure text returned by LoadIncremental through message is kept and the
                // fixed error-code line is appended after it.
                message += "错误代码：0607271800。装载资金往来单位信息列表失败。\n";
                ClassStaticData.ShowMessage(this, message, "装载往来单位信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void LoadVendorList()
        {
            string message = "";
            ClassWaitMessage waitMessage = new ClassWaitMessage("正在装在数据，请稍候......");
            waitMessage.Show();

            //从供货商业务管理基本信息查询供货商，将结果赋给combox.Data.DataTable 
            if (ClassStaticData.Bargainer.LoadIncremental(ClassStaticData.LocalCacheConnectionString,
                "是", "%", "%", "%", ref message))
            {
                ClassStaticData.Bargainer.FillComboBox(ref comboBoxBargainer,1,false); //解析供货商信息到comboBoxBargainer下拉框，第2项不是"POS零售客户"

                waitMessage.Hide();
            }
            else
            {
                waitMessage.Hide();
                message += "错误代码：0607260900。装载供货商信息列表失败。\n";
                ClassStaticData.ShowMessage(this, message, "装载供货商信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void LoadBuyerList()
        {
            string message = "";
            ClassWaitMessage waitMessage = new ClassWaitMessage("正在装在数据，请稍候......");
            waitMessage.Show();
                        
            //从客户业务管理基本信息查询客户，将结果赋给combox.Data.DataTable 
            if (ClassStaticData.Bargainer.LoadIncremental(ClassStaticData.LocalCacheConnectionString,
                "%", "是", "%", "%", ref message))
            {
                ClassStaticData.Bargainer.FillComboBox(ref comboBoxBargainer, 1, false); //解析客户信息到comboBoxBargainer下拉框，第2项不是"POS零售客户"

                //将 POS零售客户从客户列表中删除
                int index = comboBoxBargainer.FindString(" POS零售客户");
                // The POS retail customer may appear with or without a leading space, so both
                // forms are searched and removed; FindString returns the first item starting with
                // the text, ignoring case, or -1 when none does.
                if (index >= 0)
                {
                    comboBoxBargainer.Items.RemoveAt(index);
                }

                // Removing by index shifts later items, so the second search is made afresh after
                // the first removal.
                index = comboBoxBargainer.FindString("POS零售客户");
                if (index >= 0)
                {
                    comboBoxBargainer.Items.RemoveAt(index);
                }

                waitMessage.Hide();
            }
            else
            {
                waitMessage.Hide();
                message += "错误代码：0607260901。装载客户信息列表失败。\n";
                ClassStaticData.ShowMessage(this, message, "装载客户信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        //运行计算器
        private void buttonCal_Click(object sender, EventArgs e)
        {
            // Starts the system calculator as a separate process; any exception while starting it
            // ends in an information message instead of propagating.
            try
            {
                Process.Start("calc.exe");
            }
            catch
            {
                ClassStaticData.ShowMessage(this, "当前环境不能启动计算器。", "启动计算器失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        //选择往来单位
        private void buttonManagementBargainer_Click(object sender, EventArgs e)
        {
            // Each mode has its own selection flow: after the management dialog closes, the
            // matching list is reloaded and the name the dialog left in
            // ClassStaticData.ChoosedBargainerName is selected if the reloaded list contains it.
            switch (RunningMode)
            {
                case 0:     //初始化供货商对应的应付账款
                    ManageVendorList();
                    break;
                case 1:     //初始化客户对应的应收账款
                    ManagementBuyer();
                    break;
                case 2:     //初始化资金往来单位对应的资金往来余额
                    ManagementMoneyBargainer();
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Customer mode can work either with a customer entry or, when member functions are on,
        /// with a member. ChoosedBargainerMode is cleared first so that, if the mode dialog closes
        /// without a choice, neither branch below runs and nothing happens.
        /// </summary>
        private void ManagementBuyer()
        {
            //选择用于管理往来单位的模式
            ClassStaticData.ChoosedBargainerMode = "";       //清空
            // With member functions on, the user picks the mode in a dialog that writes
            // ChoosedBargainerMode; otherwise the customer mode is set directly.
            if (ClassStaticData.SystemParameter.MemberFunctionState == "开启")
            {
                Form childForm = new FormChooseBargainerMode();
                childForm.ShowDialog(this);
            }
            else
            {
                ClassStaticData.ChoosedBargainerMode = "客户";
            }

            if (ClassStaticData.ChoosedBargainerMode == "客户")         //选择以“客户”模式进行往来单位管理
            {
                // MenuBargainer.Enabled serves as the permission check for opening the bargainer
                // management window.
                if (ClassStaticData.MenuBargainer.Enabled) //有使用往来单位基本信息管理功能的权限
                {
                    // The management form is shown modally; after it closes, the chosen name is
                    // read from ClassStaticData.ChoosedBargainerName.
                    FormBargainer objFormBargainer = new FormBargainer("往来单位模式", "选择", "客户");
                    objFormBargainer.MinimizeBox = false;
                    objFormBargainer.WindowState = FormWindowState.Normal;
                    objFormBargainer.StartPosition = FormStartPosition.CenterScreen;
                    objFormBargainer.ShowDialog(this);

                    // Reloading after the dialog closes lets entries added or changed there appear
                    // before the chosen name is looked up.
                    LoadBuyerList();     //装载并显示客户列表

                    // The two reserved names are tested first and cannot be initialised here;
                    // after the message the first entry is selected, or with an empty list focus
                    // goes to the management button.
                    if (ClassStaticData.ChoosedBargainerName.Trim() == "POS零售客户")      //选择了POS零售客户
                    {
                        ClassStaticData.ShowMessage(this, "不能对“POS零售客户”进行应付账款初始化。", "选择无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        if (comboBoxBargainer.Items.Count > 0)
                        {
                            comboBoxBargainer.SelectedIndex = 0;
                            comboBoxBargainer.SelectAll();
                            comboBoxBargainer.Focus();
                        }
                        else
                        {
                            buttonManagementBargainer.Focus();
                        }
                    }
                    else if (ClassStaticData.ChoosedBargainerName.Trim() == "一般往来单位")      //选择了“一般往来单位”
                    {
                        ClassStaticData.ShowMessage(this, "不能对“一般往来单位”进行应付账款初始化。", "选择无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        if (comboBoxBargainer.Items.Count > 0)
                        {
                            comboBoxBargainer.SelectedIndex = 0;
                            comboBoxBargainer.SelectAll();
                            comboBoxBargainer.Focus();
                        }
                        else
                        {
                            buttonManagementBargainer.Focus();
                        }
                    }
                    else    // 选择了正常往来单位名称
                    {
                        // ShowBargainerInList selects the chosen name when it is in the customer
                        // list, which fires SelectedIndexChanged and shows its balance; a name
                        // absent from the list is rejected.
                        if (!ShowBargainerInList(ClassStaticData.ChoosedBargainerName))
                        {
                            ClassStaticData.ShowMessage(this, "您选择的往来单位不是客户。", "选择无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            if (comboBoxBargainer.Items.Count > 0)
                            {
                                comboBoxBargainer.SelectedIndex = 0;
                                comboBoxBargainer.SelectAll();
                                comboBoxBargainer.Focus();
                            }
                            else
                            {
                                buttonManagementBargainer.Focus();
                            }
                        }
                    }
                }
                else    //无使用往来单位基本信息管理功能的权限
                {
                    ClassStaticData.ShowMessage(this, "您没有使用业务往来单位基本信息管理功能的权限。", "拒绝访问", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else if (ClassStaticData.ChoosedBargainerMode == "会员")             //选择以“会员”模式进行往来单位管理
            {
                if (ClassStaticData.MenuMemberInfo.Enabled) //有使用会员基本信息管理功能的权限
                {
                    // ChoosedMemberID is cleared before the member dialog so that an empty value
                    // afterwards means the dialog closed without a choice.
                    ClassStaticData.ChoosedMemberID = "";       //清空
                    ClassLibraryBaseInfo.Member.FormMemberBaseInfo objFormMemberBaseInfo =
                        new ClassLibraryBaseInfo.Member.FormMemberBaseInfo("选择");
                    objFormMemberBaseInfo.MinimizeBox = false;
                    objFormMemberBaseInfo.WindowState = FormWindowState.Normal;
                    objFormMemberBaseInfo.StartPosition = FormStartPosition.CenterScreen;
                    objFormMemberBaseInfo.ShowDialog(this);
                    if (ClassStaticData.ChoosedMemberID == "")      //未选择会员
                    {
                        return;
                    }

                    // Writing the member ID as combo text fires comboBoxBargainer_TextChanged,
                    // which may offer to save pending edits before the amount below replaces them.
                    comboBoxBargainer.Text = ClassStaticData.ChoosedMemberID;
                    // isUserOpertate is off while the amount is written, so the write is not
                    // counted as a user edit and SavedInitMoney matches the shown value; saving an
                    // unchanged amount then skips the store call.
                    isUserOpertate = false;
                    decimal initMoney = GetMemberBookInit(ClassStaticData.ChoosedMemberID);
                    textBoxMoney.Text = initMoney.ToString("0.00");
                    SavedInitMoney = initMoney;
                    isUserOpertate = true;

                    // CheckMember looks the member up again and rewrites the balance; if the
                    // member is not found it offers to add one.
                    CheckMember(ClassStaticData.ChoosedMemberID);
                }
                else//无使用会员基本信息管理功能的权限
                {
                    ClassStaticData.ShowMessage(this, "您没有使用会员基本信息管理功能的权限。", "拒绝访问", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

        }

        /// <summary>
        /// 根据会员编号获得会员的应收账款初始化余额
        /// </summary>
        /// <returns></returns>
        private decimal GetMemberBookInit(string MemberID)
        {
            // Returns 0 when loading fails (after a message), when no row matches, or when the
            // matching row's balance is DBNull or rejected by IsValidNumber.
            decimal initMoney = 0;


            string message = "";

            //从会员业务管理基本信息查询会员，将结果赋给ClassStaticData.MemberBaseInfo.MemberBaseInfoListDS.DataTable 
            if (ClassStaticData.MemberBaseInfo.LoadIncremental(ClassStaticData.LocalCacheConnectionString, ref message))
            {
                for (int i = 0; i < ClassStaticData.MemberBaseInfo.MemberBaseInfoListDS.Tables[0].Rows.Count; i++)
                {
                    // Member rows hold the member ID in the 往来单位名称 column; the comparison is exact
                    // and case-sensitive, and the first matching row supplies the value.
                    if (MemberID.Equals(ClassStaticData.MemberBaseInfo.MemberBaseInfoListDS.Tables[0].Rows[i]["往来单位名称"].ToString())
                        && ClassStaticData.MemberBaseInfo.MemberBaseInfoListDS.Tables[0].Rows[i]["应收账款初始化余额"] != DBNull.Value
                        && ClassData.IsValidNumber(ClassStaticData.MemberBaseInfo.MemberBaseInfoListDS.Tables[0].Rows[i]["应收账款初始化余额"].ToString()))
                    {
                        initMoney = decimal.Parse(ClassStaticData.MemberBaseInfo.MemberBaseInfoListDS.Tables[0].Rows[i]["应收账款初始化余额"].ToString());
                        break;
                    }
                }
            }
            else
            {
                message += "错误代码：0801081121。装载会员基本信息列表失败。\n";
                ClassStaticData.ShowMessage(this, message, "装载会员基本信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return initMoney;
        }

        /// <summary>
        /// Unlike the customer and supplier flows, no reserved name is checked here; any chosen
        /// name missing from the reloaded fund-counterparty list gets the "not a fund counterparty"
        /// message.
        /// </summary>
        private void ManagementMoneyBargainer()
        {
            FormBargainer objFormBargainer = new FormBargainer("往来单位模式","选择","资金往来单位");
            objFormBargainer.MinimizeBox = false;
            objFormBargainer.WindowState = FormWindowState.Normal;
            objFormBargainer.StartPosition = FormStartPosition.CenterScreen;
            objFormBargainer.ShowDialog(this);

            LoadMoneyBargainerList();     //装载并显示资金往来单位列表

            //选中列表中选中的资金往来单位
            if (!ShowBargainerInList(ClassStaticData.ChoosedBargainerName))
            {
                ClassStaticData.ShowMessage(this, "您选择的往来单位不是资金往来单位。", "选择无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (comboBoxBargainer.Items.Count > 0)
                {
                    comboBoxBargainer.SelectedIndex = 0;
                    comboBoxBargainer.SelectAll();
                    comboBoxBargainer.Focus();
                }
                else
                {
                    buttonManagementBargainer.Focus();
                }
            }
        }

        /// <summary>
        /// 选中列表中指定往来单位
        /// </summary>
        /// <param name="BargainerName">往来单位名称</param>
        private bool ShowBargainerInList(string BargainerName)
        {
            // Compares trimmed, upper-cased texts, so " abc " matches "ABC"; the first match is
            // selected, which fires SelectedIndexChanged and loads its balance. Returns false,
            // leaving the selection as it was, when no item matches or the list is empty.
            bool isExist = false;

            for (int i = 0; i < comboBoxBargainer.Items.Count; i++)
            {
                if (comboBoxBargainer.Items[i].ToString().Trim().ToUpper() == BargainerName.Trim().ToUpper())
                {
                    comboBoxBargainer.SelectedIndex = i;
                    isExist = true;
                    break;
                }
            }

            return isExist;
        }

        //初始化供货商对应的应付账款
        private void ManageVendorList()
       {
            FormBargainer objFormBargainer = new FormBargainer("往来单位模式", "选择", "供货商");
            objFormBargainer.MinimizeBox = false;
            objFormBargainer.WindowState = FormWindowState.Normal;
            objFormBargainer.StartPosition = FormStartPosition.CenterScreen;
            objFormBargainer.ShowDialog(this);

            LoadVendorList();     //装载并显示供货商列表

            // Only the general counterparty name is reserved in supplier mode; the POS retail
            // customer check belongs to the customer flow.
            if (ClassStaticData.ChoosedBargainerName.Trim() == "一般往来单位")      //选择了“一般往来单位”
            {
                ClassStaticData.ShowMessage(this, "“一般往来单位”不能进行应付款初始化。", "选择无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (comboBoxBargainer.Items.Count > 0)
                {
                    comboBoxBargainer.SelectedIndex = 0;
                    comboBoxBargainer.SelectAll();
                    comboBoxBargainer.Focus();
                }
                else
                {
                    buttonManagementBargainer.Focus();
                }
            }
            else    // 选择了正常往来单位名称
            {
                if (!ShowBargainerInList(ClassStaticData.ChoosedBargainerName))
                {
                    ClassStaticData.ShowMessage(this, "您选择的往来单位不是供货商。", "选择无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (comboBoxBargainer.Items.Count > 0)
                    {
                        comboBoxBargainer.SelectedIndex = 0;
                        comboBoxBargainer.SelectAll();
                        comboBoxBargainer.Focus();
                    }
                    else
                    {
                        buttonManagementBargainer.Focus();
                    }
                }
            }
        }

        //往来单位下拉框选择改变
        private void comboBoxBargainer_SelectedIndexChanged(object sender, EventArgs e)
        {
            //如果未保存的数据改变，提示用户保存数据
            if (DataModified)
            {
                // Runs on every selection change, including ones made by code. Pending edits are
                // offered for saving first; the save uses LastBargainer, so the amount goes to the
                // counterparty it was typed for even when the combo text has moved on. Answering
                // No leaves DataModified set here; it is cleared further down once the new balance
                // loads.
                DialogResult Result = ClassStaticData.ShowMessage(this, "您输入的数据尚未保存，您需要保存吗？", "确认保存", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (Result == DialogResult.Yes)
                {
                    if (SaveInitMoney())
                    {
                        LastBargainer = "";
                        DataModified = false;
                    }
                }
            }

            string bargainerName = comboBoxBargainer.Text.Trim();
            //当且仅当选择了具体的往来单位，才执行后续操作
            if (bargainerName != "- 请选择 -")
            {
                // Restores the leading space CheckCustom puts before this name;
                // GetBargainerBookInit trims both sides when comparing, so the lookup matches
                // either form.
                if (bargainerName == "一般往来单位")
                {
                    bargainerName = " 一般往来单位";
                }

                string message = "";
                // A name not found in the dataset yields 0, so an unknown counterparty shows 0.00.
                decimal initMoney = GetBargainerBookInit(bargainerName, ref message);
                // SavedInitMoney takes the loaded value so that saving an unchanged amount later
                // counts as already saved and skips the store call.
                SavedInitMoney = initMoney;
                if (message == "")
                {
                    isUserOpertate = false;
                    // Format "0.00####" shows two to six decimals: 100 gives "100.00", 12.3456
                    // gives "12.3456", -5.1 gives "-5.10".
                    textBoxMoney.Text = initMoney.ToString("0.00####"); ;

                    isUserOpertate = true;
                    DataModified = false;

                    // Focus moves to the amount box with its text selected, so typing replaces the
                    // shown balance.
                    textBoxMoney.SelectAll();
                    textBoxMoney.Focus();
                }
                else
                {
                    ClassStaticData.ShowMessage(this, message, "获取初始化信息失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    comboBoxBargainer.Focus();
                }
            }
        }

        //往来单位下拉框失去焦点
        private void comboBoxBargainer_Leave(object sender, EventArgs e)
        {
            // Leave fires when focus moves off the combo, and comboBoxBargainer_KeyDown also calls
            // this handler on Enter. Customer mode goes through CheckBargainer so member IDs are
            // accepted; other modes validate the text directly.
            if (RunningMode == 1)
            {
                //检测会员
                isUserOpertate = false;
                // isUserOpertate is off during the check because CheckMember may write a member's
                // balance into the amount box.
                CheckBargainer();
                isUserOpertate = true;
            }
            else
            {
                CheckCustom();
            }
        }

        private void CheckBargainer()
        {
            string BargainerName = comboBoxBargainer.Text.Trim();
            // Text of at least 8 characters that IsValidInteger accepts is handled as a member ID,
            // e.g. "12345678"; shorter or non-integer text such as "1234" or a name goes to
            // CheckCustom as an ordinary customer.
            if(BargainerName.Length>=8&&ClassData.IsValidInteger(BargainerName))
            {
                // Member IDs are refused while member functions are switched off.
                if (ClassStaticData.SystemParameter.MemberFunctionState == "关闭")
                {
                    ClassStaticData.ShowMessage(this, "您在“客户/会员”中输入的是一个会员编号，但是您现在尚未开启会员功能。\n\n" +
                        "如果您想使用会员销售功能，请您先使用“会员管理”菜单中的“开通/停用会员管理功能”开启会员管理功能。",
                        "会员管理功能尚未开启", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    comboBoxBargainer.SelectAll();
                    comboBoxBargainer.Focus();
                }
                else
                {
                    string message = "";

                    // IsValidMID returning false with an empty message means the ID lies outside
                    // the owned number range; false with a message means the check itself failed.
                    // The two cases get different dialogs.
                    if (ClassStaticData.MemberBaseInfo.IsValidMID(BargainerName, ref message)) //检查会员卡号合法性
                    {
                        CheckMember(BargainerName);
                    }
                    else
                    {
                        if (message == "")  //输入的会员卡号不是拥有的会员号段
                        {
                            ClassStaticData.ShowMessage(this, "您输入的会员编号不是您拥有的会员编号段，您不可以使用这个号段的编号。\n\n" +
                                "如果您需要新的号段，请与示例软件公司客户服务部门联系。", "会员编号无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            comboBoxBargainer.SelectAll();
                            comboBoxBargainer.Focus();
                        }
                        else
                        {
                            ClassStaticData.ShowMessage(this, message, "检查会员编号有效性失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            comboBoxBargainer.SelectAll();
                            comboBoxBargainer.Focus();
                        }
                    }
                }
            }
            else
            {
                CheckCustom();
            }
        }
        
         //检查会员合法性
        private void CheckMember(string BargainerName)
        {
            string message = "";
            ClassWaitMessage waitMessage = new ClassWaitMessage("正在装在信息，请稍候......");
            waitMessage.Show();

            //获得会员的积分信息
            string memberPhone = "";
            string lastConsumerDay = "";
            decimal totalIntegral = 0;
            decimal canUseIntegral = 0;
            // A found member has its stored balance written into the amount box and SavedInitMoney
            // matched. A false result with an empty message means not found, and the user may add
            // the member; a non-empty message is an error.
            if (ClassStaticData.MemberBaseInfo.GetMemberIntegralInfo(BargainerName, ref memberPhone,
                ref lastConsumerDay, ref totalIntegral, ref canUseIntegral, ref message))//找到了会员
            {
                waitMessage.Hide();
                // Turned off around the write so it is not counted as a user edit.
                isUserOpertate = false;
                decimal memberInitMoney = GetMemberBookInit(BargainerName);
                textBoxMoney.Text = memberInitMoney.ToString("0.00####");
                SavedInitMoney = memberInitMoney;
                isUserOpertate = true;
            }
            else
            {
                waitMessage.Hide();
                if (message == "")                      //未找到会员
                {
                    if (ClassStaticData.ShowMessage(this, "您输入的会员编号不存在。\n\n" +
                        "如果您是要输入一个新的会员信息，请选择“是”，否则选“否”并检查您输入的会员编号是否正确。\n\n" +
                        "是否输入一个新会员？", "是否需要新增会员信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The add form receives the typed ID; an empty ChoosedMemberID afterwards
                        // is read as cancellation and focus returns to the combo. A completed add
                        // leaves the amount box unchanged.
                        FormPOSAddMember objAddMember = new FormPOSAddMember(BargainerName, false);
                        objAddMember.ShowDialog();
                        if (ClassStaticData.ChoosedMemberID == "")      //取消操作
                        {
                            comboBoxBargainer.SelectAll();
                            comboBoxBargainer.Focus();
                        }
                    }
                    else
                    {
                        comboBoxBargainer.SelectAll();
                        comboBoxBargainer.Focus();
                    }
                }
                else        //处理出错
                {
                    message += "错误代码：0703121638。获得会员信息失败。\n";
                    ClassStaticData.ShowMessage(this, message, "获得会员信息失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    comboBoxBargainer.SelectAll();
                    comboBoxBargainer.Focus();
                }
            }

        }
        /// <summary>
        /// Validates free text in the combo: empty text is rejected unless the management button
        /// has focus; with no entry selected, text failing CheckStringLength with a limit of 200 is
        /// rejected, and other text is resolved by Bargainer.Decode into a row whose name replaces
        /// the text.
        /// </summary>
        private void CheckCustom()
        {
            string tipName = "";
            switch (RunningMode)
            {
                case 0:     //初始化供货商对应的应付账款
                    tipName = "供货商";
                    break;
                case 1:     //初始化客户对应的应收账款
                    tipName = "客户/会员";
                    break;
                case 2:     //初始化资金往来单位对应的资金往来余额
                    tipName = "资金往来单位";
                    break;
                default:
                    break;
            }

            string bargainerName = comboBoxBargainer.Text.Trim();
            // The management button having focus means the user clicked it, so no empty-name
            // warning is shown and the selection dialog can open instead.
            if (bargainerName.Equals("") && this.ActiveControl != buttonManagementBargainer)
            {
                ClassStaticData.ShowMessage(this, tipName + "不许为空，请您重新选择或输入。\n\n您可以在列表中选择一个已有的" +
                    tipName + "，也可以输入该" + tipName + "的名称或助记码（或其中的一部分）输入一个已有的" + tipName +
                    "。\n\n如果您现在想要新增一个" + tipName + "，您可以点击" + tipName + "下拉列表框右侧的三点按钮，打开" +
                    tipName + "管理窗口进行新增操作。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                comboBoxBargainer.SelectAll();
                comboBoxBargainer.Focus();
            }
            else
            {
                // A selected list entry counts as valid and skips all further checks.
                if (comboBoxBargainer.SelectedIndex < 0)       //检查往来单位是否合法
                {
                    string message = "";
                    if (ClassData.CheckStringLength(bargainerName, 200, tipName, ref message))
                    {
                        DataRow dataRow = ClassStaticData.Bargainer.BargainerListDS.Tables[0].NewRow();
                        if (bargainerName.Equals(""))
                        {
                            dataRow = null;
                        }
                        else
                        {
                            // Decode resolves typed text into a row of the bargainer dataset; a
                            // null result means it could not be resolved.
                            dataRow = ClassStaticData.Bargainer.Decode(bargainerName);
                        }
                        if (dataRow != null && bargainerName != "")                 //能够解析
                        {
                            string name = dataRow["往来单位名称"].ToString();
                            if (name.Trim() == "POS零售客户")
                            {
                                name = " 一般往来单位";        //避免重名，在名称前添加1个空格
                            }
                            // Writing the resolved name fires comboBoxBargainer_TextChanged, so
                            // pending edits may be offered for saving at this point.
                            comboBoxBargainer.Text = name;
                        }
                        else  //无法解析
                        {
                            if (this.ActiveControl != buttonManagementBargainer)     //不是鼠标点击buttonManagementBargainer按钮，即鼠标移动到其他控件上，提示用户
                            {
                                // Customer mode has its own wording because a member card number
                                // may also be entered there.
                                if (RunningMode == 1)
                                {
                                    ClassStaticData.ShowMessage(this, "您输入的客户名称或编码无效，请您重新选择或输入。\n\n您可以在列表中选择一个已有的客户，也可以输入该客户的名称或助记码（或其中的一部分）输入一个已有的客户或者直接输入会员的会员卡号码。\n\n如果您现在想要新增一个客户/会员，您可以点击客户/会员下拉列表框右侧的三点按钮，打开客户/会员管理窗口进行新增操作。", "客户/会员名称或编码无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    ClassStaticData.ShowMessage(this, "您输入" + tipName + "的名称或编码无效，请您重新选择或输入。\n\n您可以在列表中选择一个已有的" +
                                        tipName + "，也可以输入该" + tipName + "的名称或助记码（或其中的一部分）输入一个已有的" + tipName +
                                        "。\n\n如果您现在想要新增一个" + tipName + "，您可以点击" + tipName + "下拉列表框右侧的三点按钮，打开" +
                                        tipName + "管理窗口进行新增操作。", tipName + "名称或编码无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                comboBoxBargainer.SelectAll();
                                comboBoxBargainer.Focus();
                            }
                            else
                            {
                                //点击了buttonManagementBargainer按钮，此时不提示无法解析往来单位，而是用户可重新选择操作
                            }
                        }
                    }
                    else
                    {
                        ClassStaticData.ShowMessage(this, message, tipName + "无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        comboBoxBargainer.SelectAll();
                        comboBoxBargainer.Focus();
                    }
                }

            }
        }

        /// <summary>
        /// 根据往来单位的名称，从数据集ClassStaticData.Bargainer.BargainerListDS中，获得指定往来单位的往来账款初始化金额。
        /// </summary>
        /// <param name="VendorName">往来单位名称</param>
        /// <returns></returns>
        private decimal GetBargainerBookInit(string VendorName, ref string ErrorMessage)
        {
            // Scans the shared bargainer dataset for the first row whose trimmed, upper-cased name
            // equals the trimmed, upper-cased argument, then reads the column for the mode:
            // payable balance for 0, receivable for 1, fund balance for 2. Returns 0 when no row
            // matches, the value fails IsValidNumber, or the mode is unknown; ErrorMessage is left
            // as passed in.
            decimal result = 0;


            //从ClassStaticData.Bargainer.BargainerListDS中查找往来单位
            switch (RunningMode)
            {
                case 0:     //初始化供货商对应的应付账款
                    for (int i = 0; i < ClassStaticData.Bargainer.BargainerListDS.Tables[0].Rows.Count; i++)
                    {
                        // The break after the first match means a later row with the same name is
                        // never read.
                        if (ClassStaticData.Bargainer.BargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString().Trim().ToUpper() == VendorName.Trim().ToUpper())
                        {
                            if (ClassStaticData.Bargainer.BargainerListDS.Tables[0].Rows[i]["应付账款初始化余额"] != null)
                            {

                                string bill = ClassStaticData.Bargainer.BargainerListDS.Tables[0].Rows[i]["应付账款初始化余额"].ToString();
                                if (ClassData.IsValidNumber(bill))
                                {
                                    result = decimal.Parse(bill);
                                }
                            }
                            break;
                        }
                    }
                    break;
                case 1:     //初始化客户对应的应收账款
                    for (int i = 0; i < ClassStaticData.Bargainer.BargainerListDS.Tables[0].Rows.Count; i++)
                    {
                        if (ClassStaticData.Bargainer.BargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString().Trim().ToUpper() == VendorName.Trim().ToUpper())
                        {
                            if (ClassStaticData.Bargainer.BargainerListDS.Tables[0].Rows[i]["应收账款初始化余额"] != null)
                            {

                                string bill = ClassStaticData.Bargainer.BargainerListDS.Tables[0].Rows[i]["应收账款初始化余额"].ToString();
                                if (ClassData.IsValidNumber(bill))
                                {
                                    result = decimal.Parse(bill);
                                }
                            }
                            break;
                        }
                    }
                    break;
                case 2:     //初始化资金往来单位对应的资金往来余额
                    for (int i = 0; i < ClassStaticData.Bargainer.BargainerListDS.Tables[0].Rows.Count; i++)
                    {
                        if (ClassStaticData.Bargainer.BargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString().Trim().ToUpper() == VendorName.Trim().ToUpper())
                        {
                            if (ClassStaticData.Bargainer.BargainerListDS.Tables[0].Rows[i]["资金往来初始化余额"] != null)
                            {

                                string bill = ClassStaticData.Bargainer.BargainerListDS.Tables[0].Rows[i]["资金往来初始化余额"].ToString();
                                if (ClassData.IsValidNumber(bill))
                                {
                                    result = decimal.Parse(bill);
                                }
                            }
                            break;
                        }
                    }
                    break;
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// After a successful save, the form is reset for the next entry: the first entry is
        /// selected, the placeholder text is shown, and the amount box is cleared without counting
        /// as an edit.
        /// </summary>
        private void buttonSaveNew_Click(object sender, EventArgs e)
        {
            //保存数据
            bool isSaved = SaveInitMoney();
            if (isSaved)        //成功的情况
            {
                // decimal.Parse succeeds here because every path that returns true from the save
                // routines has already passed IsValidNumber and parsed this same trimmed text.
                SavedInitMoney = decimal.Parse(textBoxMoney.Text.Trim());

                // Selecting index 0 fires SelectedIndexChanged, which may load that entry's
                // balance into the amount box before it is cleared below.
                comboBoxBargainer.SelectedIndex = 0;
                if (comboBoxBargainer.Items.Count > 0)
                {
                    comboBoxBargainer.Text = "- 请选择 -";
                }

                isUserOpertate = false;
                textBoxMoney.Text = "";
                isUserOpertate = true;

                DataModified = false;
            }
        }
        /// <summary>
        /// 保存往来账款初始化金额
        /// </summary>
        private bool SaveInitMoney()
        {
            // Returns false for an unknown mode, so Save-and-close then keeps the form open.
            bool result = false;
            switch (RunningMode)
            {
                case 0:     //初始化供货商对应的应付账款
                    result = SaveDuePayInitMoney();
                    break;
                case 1:     //初始化客户对应的应收账款
                    result = SaveReceivableInitMoney();
                    break;
                case 2:     //初始化资金往来单位对应的资金往来余额
                    result = SaveInitBLMoney();
                    break;
                default:
                    break;
            }
            return result;
        }

        private bool SaveInitBLMoney()
        {
            // The three save routines share one shape: take the name from LastBargainer or the
            // combo, reject the placeholder and reserved names, require a non-empty amount that
            // IsValidNumber accepts, and store only when it differs from SavedInitMoney. An
            // unchanged amount is success without a store call; loaded 100.00 and entered "100"
            // compare equal as decimals.
            bool returnValue = false;

            string message = "";

            string BargainerName = comboBoxBargainer.Text.Trim();//直接将往来单位信息保存到信息库


            // LastBargainer takes priority over the combo text so a save prompted after the
            // selection changed still targets the counterparty whose amount was edited.
            if (LastBargainer == "")
            {
                BargainerName = comboBoxBargainer.Text.Trim();
            }
            else
            {
                BargainerName = LastBargainer;
            }

            // The name was trimmed, both here and when LastBargainer was captured, so the spaced "
            // 一般往来单位" form that CheckCustom writes also matches the reserved-name test below.
            if (BargainerName == "- 请选择 -")
            {
                ClassStaticData.ShowMessage(this, "请选择需要初始化的资金往来单位。", "资金往来单位选择无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                comboBoxBargainer.Focus();
            }
            else if (BargainerName == "一般往来单位")
            {
                ClassStaticData.ShowMessage(this, "不能对“一般往来单位”进行初始化。", "往来单位无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                comboBoxBargainer.SelectAll();
                comboBoxBargainer.Focus();
            }
            else
            {
                string initMoneyStr = textBoxMoney.Text.Trim();
                if (initMoneyStr != "")
                {
                    if (ClassData.IsValidNumber(initMoneyStr))
                    {
                        // The validation message gives the accepted form: at most 14 digits,
                        // excluding sign and point, with up to 6 after the point.
                        decimal initMoney = decimal.Parse(initMoneyStr);
                        if (SavedInitMoney != initMoney)
                        {
                            // On failure the message from InitBLMoney is shown, returnValue stays
                            // false and DataModified stays set, so FormClosing cancels the close
                            // and the caller's reset does not happen.
                            if (ClassStaticData.Bargainer.InitBLMoney(BargainerName, initMoney, ref message))
                            {
                                returnValue = true;
                                DataModified = false;

                            }
                            else
                            {
                                ClassStaticData.ShowMessage(this, message, "保存失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            returnValue = true;
                            DataModified = false;

                        }

                    }
                    else
                    {
                        ClassStaticData.ShowMessage(this, "“借入资金初始化金额”必须是不大于14位的数字（不含正负号和小数点，小数点后最多支持6位），请重新输入。", "初始化金额无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        textBoxMoney.SelectAll();
                        textBoxMoney.Focus();
                    }
                }
                else
                {
                    ClassStaticData.ShowMessage(this, "“借入资金初始化金额”不能为空，请输入。", "初始化金额无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    textBoxMoney.Focus();
                }
            }
            return returnValue;
        }

        private bool SaveReceivableInitMoney()
        {
            bool returnValue = false;

            string message = "";

            string BargainerName = comboBoxBargainer.Text.Trim();//直接将往来单位信息保存到信息库

            if (LastBargainer == "")
            {
                BargainerName = comboBoxBargainer.Text.Trim();
            }
            else
            {
                BargainerName = LastBargainer;
            }
            // A name of 8 or more characters that IsValidNumber accepts is taken as a member ID;
            // after a successful store, the cached member row is then updated too.
            bool isMember=false;
            
            //检查会员卡号合法性
            if(BargainerName.Length>=8&&ClassData.IsValidNumber(BargainerName))
            {
                isMember=true;
            }

            if (BargainerName == "- 请选择 -")
            {
                ClassStaticData.ShowMessage(this, "请选择需要初始化的客户/会员。", "客户/会员选择无效",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                comboBoxBargainer.Focus();
            }
            else if (BargainerName == "一般往来单位")
            {
                ClassStaticData.ShowMessage(this, "不能对“一般往来单位”进行初始化。", "往来单位无效",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                comboBoxBargainer.SelectAll();
                comboBoxBargainer.Focus();
            }
            else if (BargainerName == "POS零售客户")
            {
                ClassStaticData.ShowMessage(this, "不能对“POS零售客户”进行初始化。", "往来单位无效",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                comboBoxBargainer.SelectAll();
                comboBoxBargainer.Focus();
            }
            else
            {
                string initMoneyStr = textBoxMoney.Text.Trim();
                if (initMoneyStr != "")
                {
                    if (ClassData.IsValidNumber(initMoneyStr))
                    {
                        decimal initMoney = decimal.Parse(initMoneyStr);
                        if (SavedInitMoney != initMoney)
                        {
                            if (ClassStaticData.Bargainer.InitReceivableMoney(BargainerName, initMoney, ref message))
                            {
                                if(isMember)
                                {
                                    // Writes the stored balance into the cached member rows so
                                    // they match what was saved.
                                    updateLocalMemberBaseDS(BargainerName,initMoney);
                                }
 
                                returnValue = true;
                                DataModified = false;

                            }
                            else
                            {
                                ClassStaticData.ShowMessage(this, message,"初始化失败"
                                , MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            returnValue = true;
                            DataModified = false;

                        }

                    }
                    else
                    {
                        ClassStaticData.ShowMessage(this, "“应收账款初始化金额”必须是不大于14位的数字（不含正负号和小数点，小数点后最多支持6位），请重新输入。", "初始化金额无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        textBoxMoney.SelectAll();
                        textBoxMoney.Focus();
                    }
                }
                else
                {
                    ClassStaticData.ShowMessage(this, "“应收账款初始化金额”不能为空，请输入。", "初始化金额无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    textBoxMoney.Focus();
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 修改指定会员的初始化金额
        /// </summary>
        /// <param name="MemberID"></param>
        /// <param name="InitMoney"></param>
        private void updateLocalMemberBaseDS(string MemberID,decimal InitMoney)
        {
            // Matches 往来单位名称 exactly and case-sensitively and updates only the first matching row;
            // with no match nothing changes.
            for (int i = 0; i < ClassStaticData.MemberBaseInfo.MemberBaseInfoListDS.Tables[0].Rows.Count; i++)
            {
                if (MemberID.Equals(ClassStaticData.MemberBaseInfo.MemberBaseInfoListDS.Tables[0].Rows[i]["往来单位名称"].ToString()))
                {
                    ClassStaticData.MemberBaseInfo.MemberBaseInfoListDS.Tables[0].Rows[i]["应收账款初始化余额"] = InitMoney;
                    break;
                }
            }
        }
        
        /// <summary>
        /// 保存往来单位应付账款初始化数据
        /// </summary>
        private bool SaveDuePayInitMoney()
        {
            // Same steps as SaveInitBLMoney, storing the payable balance through InitDueMoney.
            bool returnValue = false;

            string message = "";

            string BargainerName = "";//直接将往来单位信息保存到信息库

            if (LastBargainer == "")
            {
                BargainerName = comboBoxBargainer.Text.Trim();
            }
            else
            {
                BargainerName = LastBargainer;
            }

            if (BargainerName == "- 请选择 -")
            {
                ClassStaticData.ShowMessage(this, "请选择需要初始化的供货商。", "供货商选择无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                comboBoxBargainer.Focus();
            }
            else if (BargainerName == "一般往来单位")
            {
                ClassStaticData.ShowMessage(this, "不能对“一般往来单位”进行初始化。", "往来单位无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                comboBoxBargainer.SelectAll();
                comboBoxBargainer.Focus();
            }
            else
            {
                string initMoneyStr = textBoxMoney.Text.Trim();
                if (initMoneyStr != "")
                {
                    if (ClassData.IsValidNumber(initMoneyStr))
                    {
                        decimal initMoney = decimal.Parse(initMoneyStr);
                        if (SavedInitMoney != initMoney)
                        {
                            if (ClassStaticData.Bargainer.InitDueMoney(BargainerName, initMoney, ref message))
                            {
                                returnValue = true;
                                DataModified = false;

                            }
                            else
                            {
                                ClassStaticData.ShowMessage(this, message, "保存失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            returnValue = true;
                            DataModified = false;

                        }

                    }
                    else
                    {
                        ClassStaticData.ShowMessage(this, "“应付账款初始化金额”必须是不大于14位的数字（不含正负号和小数点，小数点后最多支持6位），请重新输入。", "初始化金额无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        textBoxMoney.SelectAll();
                        textBoxMoney.Focus();
                    }
                }
                else
                {
                    ClassStaticData.ShowMessage(this, "“应付账款初始化金额”不能为空，请输入。", "初始化金额无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    textBoxMoney.Focus();
                }
            }
            return returnValue;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which offers to save pending edits; the designer sets this
            // button as CancelButton, so Esc triggers it too.
            Close();            
        }

        private void buttonSaveClose_Click(object sender, EventArgs e)
        {
            // The form closes only after a successful save; every success path clears
            // DataModified, so FormClosing then closes without prompting again.
            bool isSaved = SaveInitMoney();
            if (isSaved)
            {
                Close();
            }
        }

        //往来账款初始化金额输入框文本改变
        private void textBoxMoney_TextChanged(object sender, EventArgs e)
        {
            // Only user edits count, because code that fills the box turns isUserOpertate off
            // first. The combo text is captured on each edit, so LastBargainer holds the
            // counterparty shown at the latest edit.
            if (isUserOpertate)
            {
                DataModified = true;
                LastBargainer = comboBoxBargainer.Text.Trim();
            }
        }

        private void FormBargainerMoneyBookInit_FormClosing(object sender, FormClosingEventArgs e)
        {
            //提示用户是否保存已经录入的数据
            if (DataModified)
            {
                // Yes saves and cancels the close if the save fails, so the input can be
                // corrected; No discards the edit; Cancel keeps the form open. Without pending
                // edits the form closes with no prompt.
                DialogResult Result = ClassStaticData.ShowMessage(this, "您输入的数据尚未保存，您需要保存吗？", "确认保存", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                switch (Result)
                {
                    case DialogResult.Yes:
                        if (SaveInitMoney())    //数据保存成功
                        {
                            DataModified = false;
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                        break;
                    case DialogResult.No:
                        DataModified = false;
                        break;
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
        }

        //检查键盘操作
        private void FormBargainerMoneyBookInit_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so the form sees keys before the focused control:
            // Enter is turned into Tab to move to the next control in tab order, and F1 is marked
            // handled and opens help.
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{TAB}");
            }
            else if (e.KeyCode == Keys.F1)
            {
                e.Handled = true;
                // Help is opened for the trimmed form caption, the same key the title-bar help
                // button uses.
                ClassLibraryHelp.Help.FormHelp Help = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim());
                Help.ShowDialog();
            }
        }

        private void comboBoxBargainer_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same validation as leaving the combo, without waiting for focus to
            // move.
            if (e.KeyCode == Keys.Enter)
            {
                comboBoxBargainer_Leave(sender, e);
            }
        }

        private void comboBoxBargainer_TextChanged(object sender, EventArgs e)
        {
            //如果未保存的数据改变，提示用户保存数据
            if (DataModified)
            {
                // Fires on every text change, typed or set by code. Unlike SelectedIndexChanged,
                // answering No here clears DataModified so the pending amount is no longer offered
                // for saving; Yes saves to LastBargainer and clears both on success.
                DialogResult Result = ClassStaticData.ShowMessage(this, "您输入的数据尚未保存，您需要保存吗？", "确认保存", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (Result == DialogResult.Yes)
                {
                    if (SaveInitMoney())
                    {
                        LastBargainer = "";
                        DataModified = false;
                    }
                }
                else
                {
                    DataModified = false;
                }
            }
        }

        private void FormBargainerMoneyBookInit_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling the event stops the form from entering help-cursor mode; the help form
            // for the caption is shown instead.
            e.Cancel = true;

            ClassLibraryHelp.Help.FormHelp Help = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim());
            Help.ShowDialog();
        }
    }
}
