/*
 * Edits the store-wide points rate kept in the member rule. On the first activation the rule row
 * is loaded through ClassStaticData.MemberBaseInfo and the rate goes into the text box. The form
 * closes at once if the load fails or no row exists. OK runs CheckData and then SaveIntegralRule,
 * which writes the rate to the database and then into ClassStaticData.SystemParameter. Any edit
 * sets DataModified, and FormClosing then offers the same check and save. The load must come first
 * because the save writes back the two other rule values read during the load.
 */
#region 命名空间

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Data.SqlClient;

using ClassLibraryData;
using ClassLibraryCommon;
using ClassLibraryHelp.Help;

#endregion

namespace ClassLibraryBaseInfo.Member
{
    /// <summary>
    /// 窗体FormSetIntegralRate。
    /// </summary>
    public class FormSetIntegralRate : System.Windows.Forms.Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// TextChanged sets this flag. It is cleared after the load and before a successful OK
        /// close, and FormClosing asks about saving only while it is true.
        /// </summary>
        private bool DataModified;
        private System.Windows.Forms.TextBox textBoxIntegralRate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonOK;
        /// <summary>
        /// Activated fires each time the form regains focus. This flag limits the rule load to the
        /// first activation.
        /// </summary>
        private bool FirstActived = true;
        /// <summary>
        /// MemberFunctionState and AutoGrade are only read from the rule row and written back
        /// unchanged. This form edits only the rate.
        /// </summary>
        private string MemberFunctionState = "开启";
        private string AutoGrade = "是";
        /// <summary>
        /// The rate defaults to 1 and keeps its previous value if the stored rate cannot be parsed.
        /// </summary>
        private decimal IntegralRate = Decimal.Parse("1");
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelIntegralRateBefore;
        private System.Windows.Forms.Label labelIntegralRateAfter;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Three tooltips carry the same notice, one each for the two labels and the text box. Each
        /// sets its own AutoPopDelay.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolTip toolTip2;


        public FormSetIntegralRate()
        {
            InitializeComponent();
        }

        private void FormSetIntegralRate_Load(object sender, System.EventArgs e)
        {
            this.KeyPreview = true;
            
            // The "&S" and "&Q" in the button captions make Alt+S and Alt+Q click them. These
            // tooltips only show those keys.
            this.toolTip.SetToolTip(buttonOK, " Alt+S");
            this.toolTip.SetToolTip(buttonClose, " Alt+Q");

            // The same notice is attached to both labels and to the text box, so hovering over any
            // of them shows it.
            string strNotice = "\n这里设置的积分比率对所有商品都有效，"
                + "除非在商品基本信息管理功能中对商品设置了自己的积分比率。"
                + "\n\n在商品基本信息管理功能里对不同商品设置不同积分比率的方法：\n\n"
                + "1.对某个商品单独设置：鼠标双击某个商品，然后点击“会员”标签即可\n"
                + "2.对多个商品批量设置：先多选商品，然后点击“修改”按钮，在弹出的窗口中点击“会员”标签即可\n\n"
                + "多选的方法："
                + "\n1.按住CTRL键后，用鼠标点击想要选择的商品，可以不连续的多选商品"
                + "\n2.点选一个商品，然后按住shift键后再点选另一个商品，则两个商品间的所有商品都被选中"
                + "\n3.点选一个商品，然后按CTRL+A键，则当前类下的所有商品都被选中\n";

            this.toolTip.SetToolTip(this.labelIntegralRateBefore, strNotice);
            // Int16.MaxValue (32767 ms) is the longest display time the tooltip accepts, keeping the long notice up as long as possible.
            this.toolTip.AutoPopDelay = Int16.MaxValue;          // max

            this.toolTip1.SetToolTip(this.textBoxIntegralRate, strNotice);
            this.toolTip1.AutoPopDelay = Int16.MaxValue;         // max

            this.toolTip2.SetToolTip(this.labelIntegralRateAfter, strNotice);
            this.toolTip2.AutoPopDelay = Int16.MaxValue;         // max
        }

        private void FormSetIntegralRate_Activated(object sender, System.EventArgs e)
        {
            if (FirstActived)
            {
                FirstActived = false;
                // Refresh paints the form before the blocking load, so any message box appears
                // over a drawn window.
                this.Refresh();
                // A failed load closes the form from inside this handler, so nothing after this
                // call may rely on the form staying open.
                LoadIntergralRule();
            }
        }

        /// <summary>
        /// 装载会员规则
        /// </summary>
        private void LoadIntergralRule()
        {
            string ErrorString = "";
            // The loaded flag is cleared before the reload.
            ClassStaticData.MemberBaseInfo.IntegralRuleLoaded = false;

            if (ClassStaticData.MemberBaseInfo.LoadIntegralRule(ref ErrorString))
            {//调用存储过程获取会员规则数据集成功
                // Only row 0 of the first table is read. Any further rows are ignored.
                if (ClassStaticData.MemberBaseInfo.MemberIntegralRuleDS.Tables[0].Rows.Count > 0)
                {//有会员规则数据
                    MemberFunctionState = ClassStaticData.MemberBaseInfo.MemberIntegralRuleDS.Tables[0].Rows[0]["积分功能状态"].ToString();
                    AutoGrade = ClassStaticData.MemberBaseInfo.MemberIntegralRuleDS.Tables[0].Rows[0]["是否自动升级会员等级"].ToString();
                    try
                    {
                        IntegralRate = Decimal.Parse(ClassStaticData.MemberBaseInfo.MemberIntegralRuleDS.Tables[0].Rows[0]["积分比率"].ToString());
                    }
                    catch { }
                    // The "0.#######" format drops trailing zeros, so 2.50 shows as "2.5" and 1
                    // shows as "1".
                    this.textBoxIntegralRate.Text = IntegralRate.ToString("0.#######");
                    // Selecting the loaded value lets the user's typing replace it rather than
                    // append to it.
                    this.textBoxIntegralRate.SelectAll();
                    this.textBoxIntegralRate.Focus();
                    // Setting Text above fires TextChanged, which sets DataModified. Resetting it
                    // here, after the text is set, stops an unedited form from asking to save on
                    // close.
                    DataModified = false;
                }
                else
                {//没有会员规则数据
                    // DataModified is still false on this path, so the Close below raises no save
                    // prompt.
                    ClassStaticData.ShowMessage(this, "您现在尚未开通会员管理功能，您不能设置积分率。\n\n如果您需要设置积分率，请您先使用“会员管理”菜单中的“开通/停用会员管理功能”命令开通会员管理功能。", "尚未开通会员管理功能", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.Close();
                }
            }
            else
            {//调用存储过程获取会员规则数据集失败
                // ErrorString holds the reason that LoadIntegralRule filled in, and it is shown
                // under the fixed heading.
                ClassStaticData.ShowMessage(this, "装载会员会员规则失败，参考以下信息：\n\n" + ErrorString, "装载会员会员规则失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
            }
        }

        /// <summary>
        /// 保存会员规则
        /// </summary>
        private bool SaveIntegralRule(ref string ErrorMessage)
        {
            bool OK = false;
            // The credit limit is always sent as "不限", and dt passes the current local time to the
            // update.
            string CreditToDate = "不限";

            DateTime dt = System.DateTime.Now;
            // Parse assumes CheckData has already accepted the text. Both callers check first.
            IntegralRate = Decimal.Parse(this.textBoxIntegralRate.Text.Trim());
            // CheckData already rejects more than two decimals, so this rounding does not change
            // an accepted value.
            IntegralRate = Math.Round(IntegralRate, 2);
            // MemberFunctionState and AutoGrade go back exactly as loaded, so only the rate
            // changes in the stored rule.
            OK = ClassStaticData.MemberBaseInfo.UpdateIntegralRule(CreditToDate, dt, AutoGrade, IntegralRate, MemberFunctionState, ref ErrorMessage);
            if (OK)
            {
                // The in-memory parameters are updated only after the database update succeeds, so
                // the two stay consistent.
                ClassStaticData.SystemParameter.MemberFunctionState = MemberFunctionState;
                ClassStaticData.SystemParameter.MemberAutoGrade = AutoGrade;
                ClassStaticData.SystemParameter.MemberIntegralRate = IntegralRate;
            }
            return OK;
        }

        #region 窗体控件事件处理函数
        /// <summary>
        /// A failed check or a failed save shows its message and leaves the form open with the edit
        /// in place.
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            string ErrorMessage = "";
            // ErrorMessage starts empty because CheckData and SaveIntegralRule add their reasons
            // to it.
            if (CheckData(ref ErrorMessage))
            {
                if (SaveIntegralRule(ref ErrorMessage))
                {
                    // DataModified is cleared before Close so FormClosing does not ask to save
                    // again.
                    DataModified = false;
                    this.Close();
                }
                else
                {
                    ClassStaticData.ShowMessage(this, ErrorMessage, "保存会员规则失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                ClassStaticData.ShowMessage(this, ErrorMessage, "数据无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private bool CheckData(ref string ErrorMessage)
        {
            // Returns true when the text is valid. ErrorMessage collects the reason when it is
            // not.
            bool FindError = true;

            string str = textBoxIntegralRate.Text.Trim();
            // The decimal.Parse below relies on IsValidNumber having accepted the trimmed text.
            if (ClassData.IsValidNumber(str))
            {//是合法的数字格式
                decimal d = decimal.Parse(str);
                // The accepted range is (0, 10000]. For example, 0 is rejected, 10000 is accepted,
                // and 10000.01 is rejected.
                if (d > Decimal.Parse("10000") || d <= Decimal.Parse("0"))
                {
                    ErrorMessage += "积分比率必须为大于0小于等于10000的数字。\n";
                    FindError = false;
                }
                else  if (d - Math.Round(d, 2) != Decimal.Parse("0"))
                {
                    ErrorMessage += "积分比率只保存小数点后两位数字，您输入的数字会造成误差，请重新输入。\n";
                    FindError = false;
                }
            }
            else
            {//不是合法的数字格式
                ErrorMessage += "积分比率必须为大于0小于等于10000的数字。\n";
                // Only a badly formed number is selected and focused again. Range and decimal
                // errors leave the selection as it was.
                this.textBoxIntegralRate.SelectAll();
                this.textBoxIntegralRate.Focus();
                FindError = false;
            }
            return FindError;
        }

        private void buttonClose_Click(object sender, System.EventArgs e)
        {
            // Close raises FormClosing, so a modified rate still triggers the save prompt here.
            this.Close();
        }

        private void FormSetIntegralRate_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Yes saves and closes, but a validation or save failure keeps the form open. No
            // closes without saving. Cancel keeps the form open.
            if (DataModified)
            {
                // The prompt runs on every close path, including the title-bar close. Answering No
                // discards the edit and leaves the stored rule and SystemParameter unchanged.
                DialogResult dr = ClassStaticData.ShowMessage(this, "您的修改尚未保存，是否保存？", "提示信息", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    string ErrorMessage = "";
                    // Yes uses the same check and save as the OK button, and each failure cancels
                    // the close.
                    if (CheckData(ref ErrorMessage))
                    {
                        if (!SaveIntegralRule(ref ErrorMessage))
                        {
                            ClassStaticData.ShowMessage(this, ErrorMessage, "保存会员规则失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Cancel = true;
                            return;
                        }
                    }
                    else
                    {
                        ClassStaticData.ShowMessage(this, ErrorMessage, "数据无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Cancel = true;
                        return;
                    }
                }
                else if (dr == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }
        #endregion

        #region 检测被修改
        /// <summary>
        /// TextChanged also fires when code sets the text, so the load resets the flag after
        /// filling the box.
        /// </summary>
        private void textBoxIntegralRate_TextChanged(object sender, System.EventArgs e)
        {
            DataModified = true;
        }
        #endregion

        private void FormSetIntegralRate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {//打开相应的帮助文件
                // F1 opens the help window chosen by the trimmed title "设置积分比率".
                ClassLibraryHelp.Help.FormHelp f = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim());
                f.ShowDialog();
            }
        }


        private void FormSetIntegralRate_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling stops the "?" button from entering pointer-help mode, and the help window
            // opens instead.
            e.Cancel = true;
            ClassLibraryHelp.Help.FormHelp f = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim());
            f.ShowDialog();
        }


        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetIntegralRate));
            this.textBoxIntegralRate = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.labelIntegralRateBefore = new System.Windows.Forms.Label();
            this.labelIntegralRateAfter = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // textBoxIntegralRate
            // 
            this.textBoxIntegralRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxIntegralRate.Location = new System.Drawing.Point(168, 148);
            this.textBoxIntegralRate.Name = "textBoxIntegralRate";
            this.textBoxIntegralRate.Size = new System.Drawing.Size(46, 21);
            this.textBoxIntegralRate.TabIndex = 10;
            this.textBoxIntegralRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxIntegralRate.TextChanged += new System.EventHandler(this.textBoxIntegralRate_TextChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(449, 96);
            this.label2.TabIndex = 83;
            this.label2.Text = "    在会员消费时，系统会根据设置的会员规则自动计算此次消费所获得的积分数。\r\n\r\n积分数的计" +
                "算公式如下：\r\n\r\n    商品单价 × 数量 × 积分比率 = 积分数\r\n\r\n    例:某商品单价10元，会员购买" +
                "2个，积分比率设置为1，则会员获得20分积分。\r\n    即：10元 × 2个 × 1 = 20分";
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(256, 224);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 30;
            this.buttonClose.Text = "关闭&Q";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(166, 224);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 20;
            this.buttonOK.Text = "确定&S";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 128);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 24);
            this.label1.TabIndex = 84;
            this.label1.Text = "设置积分比率：\r\n\r\n";
            // 
            // labelIntegralRateBefore
            // 
            this.labelIntegralRateBefore.AutoSize = true;
            this.labelIntegralRateBefore.Location = new System.Drawing.Point(12, 153);
            this.labelIntegralRateBefore.Name = "labelIntegralRateBefore";
            this.labelIntegralRateBefore.Size = new System.Drawing.Size(137, 12);
            this.labelIntegralRateBefore.TabIndex = 85;
            this.labelIntegralRateBefore.Text = "    会员每消费一元获得\r\n";
            this.labelIntegralRateBefore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelIntegralRateAfter
            // 
            this.labelIntegralRateAfter.AutoSize = true;
            this.labelIntegralRateAfter.Location = new System.Drawing.Point(219, 152);
            this.labelIntegralRateAfter.Name = "labelIntegralRateAfter";
            this.labelIntegralRateAfter.Size = new System.Drawing.Size(41, 12);
            this.labelIntegralRateAfter.TabIndex = 86;
            this.labelIntegralRateAfter.Text = "积分。";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 179);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(461, 24);
            this.label5.TabIndex = 87;
            this.label5.Text = "注：也可在商品基本信息管理功能中对单个商品、某些商品分别设置不同的积分比率。\r\n也可设置商品不积分。";
            // 
            // FormSetIntegralRate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 276);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.labelIntegralRateAfter);
            this.Controls.Add(this.labelIntegralRateBefore);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxIntegralRate);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetIntegralRate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置积分比率";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FormSetIntegralRate_HelpButtonClicked);
            this.Activated += new System.EventHandler(this.FormSetIntegralRate_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSetIntegralRate_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormSetIntegralRate_KeyDown);
            this.Load += new System.EventHandler(this.FormSetIntegralRate_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
