/*
 * Edits one merchandise's price for one member level and stores it through
 * ClassStaticData.MemberPrice. The caller passes the key, the name and the prices to the
 * constructor. The first Activated event fills the boxes and derives a discount percentage from
 * the retail price. The discount and price boxes convert into each other when focus leaves them,
 * and any text change in either box sets DataModified and enables saving. Saving runs CheckData,
 * then inserts or updates depending on whether the cached price table already holds this
 * merchandise and level. FormClosing reads DataModified to decide whether to offer a save before
 * the dialog goes away.
 */
namespace ClassLibraryBaseInfo.Member
{
    using ClassLibraryCommon;
    using ClassLibraryData;
    using ClassLibraryHelp.Help;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Dialog that sets one merchandise's price for one member level. Values come in through the
    /// constructor and are only put on screen at first activation. The result is OK after a
    /// successful save.
    /// </summary>
    public class FormInputMerchandiseMemberPrice2 : Form
    {
        /// <summary>
        /// Retail price of the merchandise. The discount box is a percentage of it, and a value of
        /// zero or less turns discount entry off at load.
        /// </summary>
        private decimal RetailPrice;
        /// <summary>
        /// Minimum selling price. A price below it only raises a Yes/No warning in the Leave
        /// handlers, so the user can keep it. CheckData never compares against it.
        /// </summary>
        private decimal LowPrice;
        /// <summary>
        /// Starting member price only. After loading, the edited value lives in textBoxPrice, and
        /// that text is what gets validated and saved.
        /// </summary>
        private decimal MemberPrice;
        /// <summary>
        /// Activated fires each time the dialog regains focus. This flag limits the loading in that
        /// handler to the first time.
        /// </summary>
        private bool FirstActive = true;
        /// <summary>
        /// True when the discount or price text has changed since loading and has not been saved.
        /// FormClosing asks about saving only while it is set.
        /// </summary>
        private bool DataModified;
        /// <summary>
        /// Shown in the name box and also passed to Add and Update with the price.
        /// </summary>
        private string OperatingMerchandiseName = "";
        /// <summary>
        /// Together with MemberLevel this is the record key, used both for the existence lookup and
        /// for Add or Update. Neither value can be edited in the dialog.
        /// </summary>
        private string OperatingMerchandiseID = "";
        private string MemberLevel = "";

        /// <summary>
        /// Designer container that Dispose releases. InitializeComponent here never assigns it, so
        /// it stays null.
        /// </summary>
        private IContainer components = null;
        private TextBox textBoxPrice;
        private TextBox textBoxDiscount;
        private TextBox textBoxMiniPrice;
        private Label label8;
        private TextBox textBoxRetailPrice;
        private Label label7;
        private Label label6;
        private Label label5;
        private TextBox textBoxMerchandiseName;
        private Label label4;
        private Button buttonSaveQuit;
        private Label label3;
        private Label label1;
        private Label label2;
        private Button buttonCancelQuit;
        private TextBox textBoxMemberLevel;

        /// <summary>
        /// InitializeComponent must run before anything touches the controls. memberPrice is only
        /// the starting value; the key and prices are held in fields until Activated shows them.
        /// </summary>
        public FormInputMerchandiseMemberPrice2(string merchandiseID, string merchandiseName, decimal retailPrice, decimal lowPrice, string memberLevel, decimal memberPrice)
        {
            InitializeComponent();
            this.OperatingMerchandiseName = merchandiseName;
            this.OperatingMerchandiseID = merchandiseID;
            this.RetailPrice = retailPrice;
            this.LowPrice = lowPrice;
            this.MemberLevel = memberLevel;
            this.MemberPrice = memberPrice;
        }

        /// <summary>
        /// Runs before the first Activated. KeyPreview is also set in InitializeComponent; it lets
        /// KeyDown see Enter and F1 first. The result starts as None, and only a save that succeeds
        /// sets OK.
        /// </summary>
        private void FormInputMerchandiseMemberPrice2_Load(object sender, EventArgs e)
        {
            ClassInterface.SetImeToHangul(this.Controls);
            this.KeyPreview = true;

            this.DialogResult = DialogResult.None;
        }

        private void FormInputMerchandiseMemberPrice2_Activated(object sender, EventArgs e)
        {
            if (this.FirstActive)
            {
                this.FirstActive = false;
                ClassWaitMessage wait = new ClassWaitMessage("正在装载数据，请稍候......");
                wait.Show();
                #region 装载商品信息
                this.textBoxMerchandiseName.Text = this.OperatingMerchandiseName;
                // The "0.00####" format shows two to six decimals: 12.5 shows "12.50", and
                // 1.2345678 shows "1.234568".
                this.textBoxRetailPrice.Text = this.RetailPrice.ToString("0.00####");
                this.textBoxMiniPrice.Text = this.LowPrice.ToString("0.00####");
                this.textBoxMemberLevel.Text = this.MemberLevel;
                this.textBoxPrice.Text = this.MemberPrice.ToString("0.00####");
                if (this.RetailPrice > 0)
                {
                    if (this.MemberPrice > 0)
                    {
                        // Discount is the member price as a percentage of retail, rounded to a
                        // whole number: member 40 at retail 50 gives 80. It stays empty when the
                        // member price is 0 or less.
                        decimal Discount = (this.MemberPrice / this.RetailPrice) * 100;
                        // "##0" keeps one zero digit, so a very small ratio still shows: member
                        // 0.2 at retail 50 is 0.4 percent and shows "0".
                        this.textBoxDiscount.Text = Discount.ToString("##0");
                    }
                }
                else
                {
                    // With a retail price of zero or less, a discount cannot produce a useful
                    // price. The box is disabled, so it cannot take focus or raise its Leave
                    // handler, and the price is typed directly.
                    this.textBoxDiscount.Enabled = false;
                }
                #endregion
                wait.Hide();

                // Focus goes to the first editable box in tab order. Leaving it later raises its
                // Leave conversion.
                if (this.textBoxDiscount.Enabled)
                {
                    this.textBoxDiscount.SelectAll();
                    this.textBoxDiscount.Focus();
                }
                else
                {
                    this.textBoxPrice.SelectAll();
                    this.textBoxPrice.Focus();
                }

                // Filling the boxes above raises their TextChanged handlers, which mark the form
                // modified and enable saving. This reset must come after the last Text assignment,
                // or an untouched dialog would ask to save on close.
                this.DataModified = false;
                this.buttonSaveQuit.Enabled = false;
            }
        }

        /// <summary>
        /// Returns true when Add or Update succeeds. On failure ErrorMessage holds whatever the
        /// store call wrote into it, and each caller appends its own error code before showing it.
        /// </summary>
        private bool SaveMemberPrice(ref string ErrorMessage)
        {
            bool r = false;

            // Insert or update is chosen from the cached list rather than the store, so the choice
            // is only as current as that cache.
            if (!this.MerchandiseMemberPriceExist(this.OperatingMerchandiseID, this.MemberLevel))
            {
                if (this.InsertMemberPriceInfo(ref ErrorMessage))
                {
                    r = true;
                }
            }
            else
            {
                if (this.UpdateMemberPriceInfo(ref ErrorMessage))
                {
                    r = true;
                }
            }
            
            // A successful save clears the flag so the Close that follows does not raise the
            // unsaved-changes prompt in FormClosing. A failed save leaves it set, so closing still
            // asks.
            this.DataModified = !r;

            return r;
        }

        /// <summary>
        /// Adds a new record for this merchandise ID and member level, with the name and the typed
        /// price.
        /// </summary>
        private bool InsertMemberPriceInfo(ref string ErrorMessage)
        {
            bool r = false;

            // Parse relies on CheckData having accepted the text first; a bad value would throw
            // here. Rounding to 6 places matches the six-decimal limit in the validation messages:
            // 1.23456789 becomes 1.234568.
            decimal Price = decimal.Parse(this.textBoxPrice.Text.Trim());
            Price = System.Math.Round(Price, 6);

            if (ClassStaticData.MemberPrice.Add(this.OperatingMerchandiseID,
                                                this.OperatingMerchandiseName, 
                                                this.MemberLevel,
                                                Price,
                                                ref ErrorMessage))
            {
                r = true;
            }

            return r;
        }

        /// <summary>
        /// Follows the same path as InsertMemberPriceInfo, but hands the rounded price to Update
        /// for a record the cache already holds.
        /// </summary>
        private bool UpdateMemberPriceInfo(ref string ErrorMessage)
        {
            bool r = false;

            // Same precondition as the insert: CheckData must have accepted the text first, or
            // Parse throws.
            decimal Price = decimal.Parse(this.textBoxPrice.Text.Trim());
            Price = System.Math.Round(Price, 6);

            if (ClassStaticData.MemberPrice.Update(this.OperatingMerchandiseID,
                                                   this.OperatingMerchandiseName,
                                                   this.MemberLevel,
                                                   Price,
                                                   ref ErrorMessage))
            {
                r = true;
            }

            return r;
        }

        /// <summary>
        /// Validates only the price box, because that is the only input that is saved; the discount
        /// is just an entry aid. Returns "" when valid, otherwise the header followed by one line
        /// per problem.
        /// </summary>
        private string CheckData()
        {
            // This header doubles as the "all valid" marker. If nothing was appended, the result
            // becomes "", which callers test for.
            string ReturnValue = "请检查以下项目：\n";
            string Temp = "";

            #region 会员价
            string MemberPrice = this.textBoxPrice.Text.Trim();
            // The text is trimmed first, so a box holding only spaces counts as empty.
            if (MemberPrice == "")
            {
                ReturnValue += "“会员价”不能为空，请输入。\n";
            }
            else if (ClassData.IsValidNumber(MemberPrice))
            {
                // Text that passes IsValidNumber but fails decimal.Parse gets the same message as
                // a negative value instead of throwing.
                try
                {
                    decimal intMemberPrice = decimal.Parse(MemberPrice);
                    // Zero is accepted as a member price; only negatives are rejected.
                    if (intMemberPrice < 0)
                    {
                        ReturnValue += "“会员价”必须为大于或等于零的数字，请重新输入。\n";
                    }
                }
                catch
                {
                    ReturnValue += "“会员价”必须为大于或等于零的数字，请重新输入。\n";
                }
            }
            else
            {
                ReturnValue += "“会员价”必须为不大于14位的数字（不含正负号和小数点，小数点后最多支持6位），请重新输入。\n";
            }
            #endregion


            if (Temp != "")
            {
                ReturnValue += Temp;
            }

            if (ReturnValue == "请检查以下项目：\n")
            {
                ReturnValue = "";
            }

            return ReturnValue;
        }

        /// <summary>
        /// Nothing is saved unless CheckData returns "". A failed save leaves the dialog open with
        /// DialogResult still None, so the user can correct the value and retry.
        /// </summary>
        private void buttonSaveQuit_Click(object sender, EventArgs e)
        {
            string ErrorMessage = this.CheckData();
            if (ErrorMessage == "")
            {
                ClassWaitMessage wait = new ClassWaitMessage("正在保存数据，请稍候......");
                wait.Show();

                if (this.SaveMemberPrice(ref ErrorMessage))
                {
                    wait.Hide();
                    // The caller reads OK as the sign that the price was stored.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    wait.Hide();
                    // The code is appended after the store's own message, so both appear in one
                    // box.
                    ErrorMessage += "错误代码：0704081111。保存会员等级失败\n";
                    ClassStaticData.ShowMessage(this,
                                                ErrorMessage,
                                                "保存会员等级失败",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                ClassStaticData.ShowMessage(this,
                                           ErrorMessage,
                                           "提示",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Close goes through FormClosing, which still offers to save if anything changed. This
        /// button is also the form's CancelButton with a Cancel result, so Escape takes the same
        /// path.
        /// </summary>
        private void buttonCancelQuit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormInputMerchandiseMemberPrice2_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Enter before the focused box. Turning Enter into Tab
            // moves focus on, which raises the Leave handlers that convert between discount and
            // price.
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
            else if (e.KeyCode == Keys.F1)
            {
                // Marked handled so F1 does not also reach the focused control.
                e.Handled = true;
                // The help window receives the trimmed form title and is shown modally, so this
                // dialog waits until help closes.
                FormHelp HelpWindow = new FormHelp(this.Text.Trim());
                HelpWindow.ShowDialog();
            }
        }

        /// <summary>
        /// Runs for every way of closing. After a successful save DataModified is false and nothing
        /// is asked. Otherwise the user chooses Yes to validate and save, No to discard, or Cancel
        /// to stay.
        /// </summary>
        private void FormInputMerchandiseMemberPrice2_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DataModified)
            {
                DialogResult MsgResult = ClassStaticData.ShowMessage(this,
                                          "数据尚未保存，是否保存对数据的修改？",
                                          "确认",
                                          MessageBoxButtons.YesNoCancel,
                                          MessageBoxIcon.Question);
                switch (MsgResult)
                {
                    case DialogResult.Yes:
                        // Uses the same validation and save steps as the save button, so the
                        // stored value is the same whichever path saves it.
                        string ErrorMessage = this.CheckData();
                        if (ErrorMessage == "")
                        {
                            ClassWaitMessage wait = new ClassWaitMessage("正在保存数据，请稍候......");

                            if (this.SaveMemberPrice(ref ErrorMessage))
                            {
                                // OK tells the caller the price was stored, even though the user
                                // closed the dialog rather than clicking save.
                                this.DialogResult = DialogResult.OK;
                            }
                            else
                            {
                                ErrorMessage += "错误代码：0704081112。保存会员价失败。\n";
                                ClassStaticData.ShowMessage(this,
                                                            ErrorMessage,
                                                            "保存会员价失败",
                                                            MessageBoxButtons.OK,
                                                            MessageBoxIcon.Asterisk);
                                // The dialog stays open after a failed save, so the user can retry
                                // or cancel.
                                e.Cancel = true;
                            }

                            wait.Hide();
                        }
                        else
                        {
                            ClassStaticData.ShowMessage(this,
                                                        ErrorMessage,
                                                        "提示",
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Asterisk);
                            // Invalid input also keeps the dialog open once the CheckData list has
                            // been shown.
                            e.Cancel = true;
                        }
                        break;

                    case DialogResult.No:
                        // Discarding reports Cancel, and the typed values are not written
                        // anywhere.
                        this.DialogResult = DialogResult.Cancel;
                        break;

                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Turns a discount percentage into a member price when focus leaves the box. An empty box
        /// is skipped and leaves the price alone. After a rejected value, focus goes back to this
        /// box.
        /// </summary>
        private void textBoxDiscount_Leave(object sender, EventArgs e)
        {
            string Discount = this.textBoxDiscount.Text.Trim();
            if (Discount != "")
            {
                //判断输入正确性
                if (ClassData.IsValidNumber(Discount))
                {
                    // IsValidNumber is checked first, so Parse only sees text that check has
                    // already accepted.
                    decimal dbDiscount = decimal.Parse(Discount);
                    if (dbDiscount < 0)
                    {
                        ClassStaticData.ShowMessage(this, "“折扣”不能为负数，请重新输入。", "折扣无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.textBoxDiscount.SelectAll();
                        this.textBoxDiscount.Focus();
                        return;
                    }

                    //计算价格
                    decimal dbPrice = this.RetailPrice * dbDiscount / 100;

                    // The price is retail times discount over 100: retail 50 at 85.5 gives 42.75.
                    // With a minimum of 45 this raises the warning; Yes returns focus to the
                    // discount, while No writes 42.75 anyway.
                    if (dbPrice < this.LowPrice)
                    {
                        if (ClassStaticData.ShowMessage(this,
                                                        "根据您现在输入的“折扣”计算得到的“会员价”已经低于最低售价，您是否需要修改？",
                                                        "低价警告",
                                                        MessageBoxButtons.YesNo,
                                                        MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            this.textBoxDiscount.SelectAll();
                            this.textBoxDiscount.Focus();
                            return;
                        }
                        else
                        {
                            this.textBoxPrice.Text = dbPrice.ToString("0.00####");
                        }
                    }
                    else
                    {
                        // Writing the price raises only its TextChanged, not its Leave, so the
                        // discount and price boxes never recompute each other in a loop.
                        this.textBoxPrice.Text = dbPrice.ToString("0.00####");
                    }
                }
                else
                {
                    ClassStaticData.ShowMessage(this,
                                                          "“折扣”必须是0到100之间的数字，请重新输入。", 
                                                          "折扣无效", 
                                                          MessageBoxButtons.OK, 
                                                          MessageBoxIcon.Asterisk); 
                    this.textBoxDiscount.SelectAll();
                    this.textBoxDiscount.Focus();
                }
            }
        }

        /// <summary>
        /// Checks a typed member price. When it is at or above the minimum, the handler rewrites
        /// the discount to match. Rejected values return focus here.
        /// </summary>
        private void textBoxPrice_Leave(object sender, EventArgs e)
        {
            string MemberPrice = this.textBoxPrice.Text.Trim();
            if (MemberPrice != "")
            {
                //判断输入正确性
                if (ClassData.IsValidNumber(MemberPrice))
                {
                    decimal dbMemberPrice = decimal.Parse(MemberPrice);
                    if (dbMemberPrice < 0)
                    {
                        ClassStaticData.ShowMessage(this, "“会员价”必须是大于等于零的数字，请重新输入。", "会员价无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.textBoxPrice.SelectAll();
                        this.textBoxPrice.Focus();
                        return;
                    }

                    //判断会是否低于最低售价
                    if (dbMemberPrice < this.LowPrice)
                    {
                        // Below the minimum the user only chooses whether to edit again. With
                        // minimum 30 and entry 25, No keeps 25, and because this branch does not
                        // touch it, the discount box keeps its old text.
                        if (ClassStaticData.ShowMessage(this,
                                                        "您现在输入的“会员价”已经低于最低售价，您是否需要修改？",
                                                        "低价警告",
                                                        MessageBoxButtons.YesNo,
                                                        MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            this.textBoxPrice.SelectAll();
                            this.textBoxPrice.Focus();
                            return;
                        }
                    }
                    else
                    {
                        // Guards the division. With retail zero or less the discount is cleared,
                        // and the discount box was already disabled at load.
                        if (this.RetailPrice > 0)
                        {
                            decimal dbDiscount = (dbMemberPrice / this.RetailPrice) * 100;
                            // The "###" format prints nothing for zero, so a member price of 0
                            // empties the discount box, while loading uses "##0" and shows "0". 40
                            // / 50 * 100 = 80 gives "80"; 33.3 / 50 * 100 = 66.6 gives "67".
                            this.textBoxDiscount.Text = dbDiscount.ToString("###");
                        }
                        else
                        {
                            this.textBoxDiscount.Text = "";
                        }
                    }
                }
                else
                {
                    ClassStaticData.ShowMessage(this,
                                                          "“会员价”必须为不大于14位的数字（不含正负号和小数点，小数点后最多支持6位），请重新输入。",
                                                          "会员价无效",
                                                          MessageBoxButtons.OK, 
                                                          MessageBoxIcon.Asterisk);
                    this.textBoxPrice.SelectAll();
                    this.textBoxPrice.Focus();
                }
            }
        }

        /// <summary>
        /// The MemberLevel parameter hides the field of the same name, so the value passed in is
        /// the one matched.
        /// </summary>
        private bool MerchandiseMemberPriceExist(string merchandiseID, string MemberLevel)
        {
            bool r = false;

            // Only the cached list is consulted. With no table loaded the record counts as absent,
            // so SaveMemberPrice inserts.
            if (ClassStaticData.MemberPrice.AllMemberPriceListDS.Tables.Count > 0)
            {
                DataTable dt = ClassStaticData.MemberPrice.AllMemberPriceListDS.Tables[0];

                string SafeID = (merchandiseID ?? "").Replace("'", "''");
                string SafeLevel = (MemberLevel ?? "").Replace("'", "''");
                // DataTable.Select takes a filter expression, so single quotes in the values are
                // doubled to stay inside the string literals: O'Neil becomes O''Neil. The column
                // names must match those of the cached table.
                DataRow[] Rows = dt.Select("商品内码='" + SafeID + "' AND 会员等级='" + SafeLevel + "'");
                // One or more matching rows count as existing, so duplicates in the cache still
                // lead to Update.
                if (Rows.Length > 0)
                {
                    r = true;
                }
            }

            return r;
        }

        private void textBoxDiscount_TextChanged(object sender, EventArgs e)
        {
            this.DataModified = true;
            // Any change marks the form modified and enables saving, including text written by
            // loading or by the other box's Leave handler.
            this.buttonSaveQuit.Enabled = true;
        }

        /// <summary>
        /// Works the same as the discount box: an edit to either box on its own marks the dialog as
        /// changed.
        /// </summary>
        private void textBoxPrice_TextChanged(object sender, EventArgs e)
        {
            this.DataModified = true;
            this.buttonSaveQuit.Enabled = true;
        }

        /// <summary>
        /// Releases the designer container when present, then the form's own controls through the
        /// base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Tab order runs discount (10), price (20), save (30), cancel (40). The
        /// name, retail, minimum and level boxes are disabled, so they show values but take no
        /// input or focus. The Enter-to-Tab step in KeyDown relies on this order to move from
        /// discount to price to save.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormInputMerchandiseMemberPrice2));
            this.textBoxPrice = new TextBox();
            this.textBoxDiscount = new TextBox();
            this.textBoxMiniPrice = new TextBox();
            this.label8 = new Label();
            this.textBoxRetailPrice = new TextBox();
            this.label7 = new Label();
            this.label6 = new Label();
            this.label5 = new Label();
            this.textBoxMerchandiseName = new TextBox();
            this.label4 = new Label();
            this.buttonSaveQuit = new Button();
            this.label3 = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.buttonCancelQuit = new Button();
            this.textBoxMemberLevel = new TextBox();
            this.SuspendLayout();
            // 
            // textBoxPrice
            // 
            this.textBoxPrice.Location = new Point(83, 199);
            this.textBoxPrice.Name = "textBoxPrice";
            this.textBoxPrice.Size = new Size(121, 21);
            this.textBoxPrice.TabIndex = 20;
            this.textBoxPrice.TextAlign = HorizontalAlignment.Center;
            this.textBoxPrice.Leave += new EventHandler(this.textBoxPrice_Leave);
            this.textBoxPrice.TextChanged += new EventHandler(this.textBoxPrice_TextChanged);
            // 
            // textBoxDiscount
            // 
            this.textBoxDiscount.Location = new Point(83, 172);
            this.textBoxDiscount.Name = "textBoxDiscount";
            this.textBoxDiscount.Size = new Size(100, 21);
            this.textBoxDiscount.TabIndex = 10;
            this.textBoxDiscount.TextAlign = HorizontalAlignment.Center;
            this.textBoxDiscount.Leave += new EventHandler(this.textBoxDiscount_Leave);
            this.textBoxDiscount.TextChanged += new EventHandler(this.textBoxDiscount_TextChanged);
            // 
            // textBoxMiniPrice
            // 
            this.textBoxMiniPrice.Enabled = false;
            this.textBoxMiniPrice.Location = new Point(83, 120);
            this.textBoxMiniPrice.Name = "textBoxMiniPrice";
            this.textBoxMiniPrice.Size = new Size(121, 21);
            this.textBoxMiniPrice.TabIndex = 111;
            this.textBoxMiniPrice.TextAlign = HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.Location = new Point(19, 119);
            this.label8.Name = "label8";
            this.label8.Size = new Size(56, 23);
            this.label8.TabIndex = 125;
            this.label8.Text = "最低售价";
            this.label8.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // textBoxRetailPrice
            // 
            this.textBoxRetailPrice.Enabled = false;
            this.textBoxRetailPrice.Location = new Point(83, 93);
            this.textBoxRetailPrice.Name = "textBoxRetailPrice";
            this.textBoxRetailPrice.Size = new Size(121, 21);
            this.textBoxRetailPrice.TabIndex = 110;
            this.textBoxRetailPrice.TextAlign = HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.Location = new Point(19, 92);
            this.label7.Name = "label7";
            this.label7.Size = new Size(56, 23);
            this.label7.TabIndex = 124;
            this.label7.Text = "零售价";
            this.label7.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(191, 176);
            this.label6.Name = "label6";
            this.label6.Size = new Size(11, 12);
            this.label6.TabIndex = 123;
            this.label6.Text = "%";
            this.label6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Location = new Point(21, 171);
            this.label5.Name = "label5";
            this.label5.Size = new Size(56, 23);
            this.label5.TabIndex = 122;
            this.label5.Text = "折扣";
            this.label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // textBoxMerchandiseName
            // 
            this.textBoxMerchandiseName.Enabled = false;
            this.textBoxMerchandiseName.Location = new Point(83, 44);
            this.textBoxMerchandiseName.Multiline = true;
            this.textBoxMerchandiseName.Name = "textBoxMerchandiseName";
            this.textBoxMerchandiseName.Size = new Size(183, 43);
            this.textBoxMerchandiseName.TabIndex = 109;
            this.textBoxMerchandiseName.TextAlign = HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.Location = new Point(19, 54);
            this.label4.Name = "label4";
            this.label4.Size = new Size(56, 23);
            this.label4.TabIndex = 121;
            this.label4.Text = "商品";
            this.label4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // buttonSaveQuit
            // 
            this.buttonSaveQuit.Location = new Point(41, 235);
            this.buttonSaveQuit.Name = "buttonSaveQuit";
            this.buttonSaveQuit.Size = new Size(93, 23);
            this.buttonSaveQuit.TabIndex = 30;
            this.buttonSaveQuit.Text = "保存并退出";
            this.buttonSaveQuit.Click += new EventHandler(this.buttonSaveQuit_Click);
            // 
            // label3
            // 
            this.label3.Location = new Point(19, 198);
            this.label3.Name = "label3";
            this.label3.Size = new Size(56, 23);
            this.label3.TabIndex = 113;
            this.label3.Text = "会员价";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = SystemColors.Control;
            this.label1.Location = new Point(81, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(128, 23);
            this.label1.TabIndex = 120;
            this.label1.Text = "商品会员价";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Location = new Point(19, 146);
            this.label2.Name = "label2";
            this.label2.Size = new Size(56, 23);
            this.label2.TabIndex = 112;
            this.label2.Text = "会员等级";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // buttonCancelQuit
            // 
            this.buttonCancelQuit.DialogResult = DialogResult.Cancel;
            this.buttonCancelQuit.Location = new Point(168, 235);
            this.buttonCancelQuit.Name = "buttonCancelQuit";
            this.buttonCancelQuit.Size = new Size(93, 23);
            this.buttonCancelQuit.TabIndex = 40;
            this.buttonCancelQuit.Text = "放弃并退出";
            this.buttonCancelQuit.Click += new EventHandler(this.buttonCancelQuit_Click);
            // 
            // textBoxMemberLevel
            // 
            this.textBoxMemberLevel.Enabled = false;
            this.textBoxMemberLevel.Location = new Point(83, 147);
            this.textBoxMemberLevel.Name = "textBoxMemberLevel";
            this.textBoxMemberLevel.Size = new Size(121, 21);
            this.textBoxMemberLevel.TabIndex = 127;
            this.textBoxMemberLevel.TextAlign = HorizontalAlignment.Center;
            // 
            // FormInputMerchandiseMemberPrice2
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancelQuit;
            this.ClientSize = new Size(303, 271);
            this.Controls.Add(this.textBoxMemberLevel);
            this.Controls.Add(this.textBoxPrice);
            this.Controls.Add(this.textBoxDiscount);
            this.Controls.Add(this.textBoxMiniPrice);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBoxRetailPrice);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBoxMerchandiseName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.buttonSaveQuit);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonCancelQuit);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInputMerchandiseMemberPrice2";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "设置商品会员价";
            this.Activated += new EventHandler(this.FormInputMerchandiseMemberPrice2_Activated);
            this.FormClosing += new FormClosingEventHandler(this.FormInputMerchandiseMemberPrice2_FormClosing);
            this.KeyDown += new KeyEventHandler(this.FormInputMerchandiseMemberPrice2_KeyDown);
            this.Load += new EventHandler(this.FormInputMerchandiseMemberPrice2_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
