/*
 * Runs a modal dialog that adds or edits one merchandise line of a transfer (调拨) document. The
 * line is held in a shared ClassRedeployDetail object, picked by OperatingRedeployRow from
 * ClassStaticData.Redeploy.RedeployDetail. The constructor stores the parent form and the row
 * indexes, and Load masks the cost fields for staff without cost permission. The first Activated
 * loads the merchandise cache and either fills the fields from an existing row or assigns a new
 * line number. The user picks merchandise by typing (checked on Leave) or through a tree chooser,
 * which also looks up stock balance and cost for the warehouse and date. Saving runs CheckData,
 * then adds or updates the line and refreshes the parent window, while merchandiseNameState and
 * DataModified track validation and unsaved edits across handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace ClassLibraryMerchandiseOperation.Redeploy
{
    /// <summary>
    /// 该窗口用于输入和修改调拨单中的一条商品信息
    /// </summary>
    public class FormInputRedeployDetail : System.Windows.Forms.Form
    {
        /// <summary>
        /// Owns components created with it, such as toolTip, so they are released together in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;		// 必需的设计器变量。
        private System.Windows.Forms.TextBox textBoxUnit;
        private System.Windows.Forms.TextBox textBoxMoney;
        private System.Windows.Forms.TextBox textBoxAmount;
        private System.Windows.Forms.TextBox textBoxPrice;
        private System.Windows.Forms.TextBox textBoxShortName;
        private System.Windows.Forms.TextBox textBoxNumber;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button buttonSaveClose;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonSaveNew;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonSelectMerchandise;
        private System.Windows.Forms.TextBox textBoxStorageAmount;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxStorageCost;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// Designer settings create this button disabled, invisible and partly off the client area,
        /// so users cannot reach it.
        /// </summary>
        private System.Windows.Forms.Button buttonLookStockPrice;
        private System.Windows.Forms.PictureBox pictureBoxHelp;
        
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // disposing is true only on an explicit Dispose call; the component container is
            // released only on that path.
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            // Always runs so the base Form releases its own resources whichever path was taken.
            base.Dispose( disposing );
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInputRedeployDetail));
            this.textBoxUnit = new System.Windows.Forms.TextBox();
            this.textBoxMoney = new System.Windows.Forms.TextBox();
            this.textBoxAmount = new System.Windows.Forms.TextBox();
            this.textBoxPrice = new System.Windows.Forms.TextBox();
            this.textBoxShortName = new System.Windows.Forms.TextBox();
            this.textBoxNumber = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.buttonSaveClose = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSaveNew = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonSelectMerchandise = new System.Windows.Forms.Button();
            this.textBoxStorageAmount = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxStorageCost = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.buttonLookStockPrice = new System.Windows.Forms.Button();
            this.pictureBoxHelp = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxUnit
            // 
            this.textBoxUnit.Location = new System.Drawing.Point(83, 142);
            this.textBoxUnit.Name = "textBoxUnit";
            this.textBoxUnit.ReadOnly = true;
            this.textBoxUnit.Size = new System.Drawing.Size(200, 21);
            this.textBoxUnit.TabIndex = 7;
            this.textBoxUnit.TabStop = false;
            this.textBoxUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxMoney
            // 
            this.textBoxMoney.Location = new System.Drawing.Point(83, 277);
            this.textBoxMoney.Name = "textBoxMoney";
            this.textBoxMoney.ReadOnly = true;
            this.textBoxMoney.Size = new System.Drawing.Size(200, 21);
            this.textBoxMoney.TabIndex = 15;
            this.textBoxMoney.TabStop = false;
            this.textBoxMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxAmount
            // 
            this.textBoxAmount.Location = new System.Drawing.Point(83, 250);
            this.textBoxAmount.Name = "textBoxAmount";
            this.textBoxAmount.Size = new System.Drawing.Size(200, 21);
            this.textBoxAmount.TabIndex = 13;
            this.textBoxAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxAmount.Enter += new System.EventHandler(this.textBoxAmount_Enter);
            this.textBoxAmount.Leave += new System.EventHandler(this.textBoxAmount_Leave);
            this.textBoxAmount.TextChanged += new System.EventHandler(this.textBoxAmount_TextChanged);
            // 
            // textBoxPrice
            // 
            this.textBoxPrice.Location = new System.Drawing.Point(83, 223);
            this.textBoxPrice.Name = "textBoxPrice";
            this.textBoxPrice.Size = new System.Drawing.Size(200, 21);
            this.textBoxPrice.TabIndex = 10;
            this.textBoxPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxPrice.Enter += new System.EventHandler(this.textBoxPrice_Enter);
            this.textBoxPrice.Leave += new System.EventHandler(this.textBoxPrice_Leave);
            this.textBoxPrice.TextChanged += new System.EventHandler(this.textBoxPrice_TextChanged);
            // 
            // textBoxShortName
            // 
            this.textBoxShortName.Location = new System.Drawing.Point(83, 42);
            this.textBoxShortName.Multiline = true;
            this.textBoxShortName.Name = "textBoxShortName";
            this.textBoxShortName.Size = new System.Drawing.Size(175, 52);
            this.textBoxShortName.TabIndex = 3;
            this.textBoxShortName.Leave += new System.EventHandler(this.textBoxShortName_Leave);
            this.textBoxShortName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxShortName_KeyPress);
            this.textBoxShortName.TextChanged += new System.EventHandler(this.textBoxShortName_TextChanged);
            // 
            // textBoxNumber
            // 
            this.textBoxNumber.Location = new System.Drawing.Point(83, 15);
            this.textBoxNumber.Name = "textBoxNumber";
            this.textBoxNumber.ReadOnly = true;
            this.textBoxNumber.Size = new System.Drawing.Size(175, 21);
            this.textBoxNumber.TabIndex = 1;
            this.textBoxNumber.TabStop = false;
            this.textBoxNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(14, 143);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(62, 18);
            this.label8.TabIndex = 116;
            this.label8.Text = "计量单位";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonSaveClose
            // 
            this.buttonSaveClose.Location = new System.Drawing.Point(112, 311);
            this.buttonSaveClose.Name = "buttonSaveClose";
            this.buttonSaveClose.Size = new System.Drawing.Size(81, 23);
            this.buttonSaveClose.TabIndex = 19;
            this.buttonSaveClose.Text = "保存并退出&Q";
            this.buttonSaveClose.Click += new System.EventHandler(this.buttonSaveClose_Click);
            // 
            // label6
            // 
            this.label6.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label6.Location = new System.Drawing.Point(83, 97);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(202, 42);
            this.label6.TabIndex = 110;
            this.label6.Text = "您可以在这里输入商品编号、名称，也可以在这里输入商品的条形码、店内码或助记码等编码\r\n";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(204, 311);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 23);
            this.buttonCancel.TabIndex = 21;
            this.buttonCancel.Text = "取消&C";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonSaveNew
            // 
            this.buttonSaveNew.Location = new System.Drawing.Point(22, 311);
            this.buttonSaveNew.Name = "buttonSaveNew";
            this.buttonSaveNew.Size = new System.Drawing.Size(80, 23);
            this.buttonSaveNew.TabIndex = 17;
            this.buttonSaveNew.Text = "保存并新增&S";
            this.buttonSaveNew.Click += new System.EventHandler(this.buttonSaveNew_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(14, 278);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 18);
            this.label5.TabIndex = 115;
            this.label5.Text = "小计金额";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(14, 251);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 18);
            this.label4.TabIndex = 114;
            this.label4.Text = "调拨数量";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(14, 224);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 18);
            this.label3.TabIndex = 113;
            this.label3.Text = "调拨单价";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(14, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 23);
            this.label2.TabIndex = 112;
            this.label2.Text = "商品";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(14, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 23);
            this.label1.TabIndex = 111;
            this.label1.Text = "序号";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonSelectMerchandise
            // 
            this.buttonSelectMerchandise.Font = new System.Drawing.Font("宋体", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonSelectMerchandise.Location = new System.Drawing.Point(262, 58);
            this.buttonSelectMerchandise.Name = "buttonSelectMerchandise";
            this.buttonSelectMerchandise.Size = new System.Drawing.Size(21, 20);
            this.buttonSelectMerchandise.TabIndex = 5;
            this.buttonSelectMerchandise.Text = "...";
            this.buttonSelectMerchandise.Click += new System.EventHandler(this.buttonSelectMerchandise_Click);
            this.buttonSelectMerchandise.Leave += new System.EventHandler(this.buttonSelectMerchandise_Leave);
            // 
            // textBoxStorageAmount
            // 
            this.textBoxStorageAmount.Location = new System.Drawing.Point(83, 196);
            this.textBoxStorageAmount.Name = "textBoxStorageAmount";
            this.textBoxStorageAmount.ReadOnly = true;
            this.textBoxStorageAmount.Size = new System.Drawing.Size(200, 21);
            this.textBoxStorageAmount.TabIndex = 9;
            this.textBoxStorageAmount.TabStop = false;
            this.textBoxStorageAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(14, 197);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(62, 18);
            this.label7.TabIndex = 118;
            this.label7.Text = "库存数量";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxStorageCost
            // 
            this.textBoxStorageCost.Location = new System.Drawing.Point(83, 169);
            this.textBoxStorageCost.Name = "textBoxStorageCost";
            this.textBoxStorageCost.ReadOnly = true;
            this.textBoxStorageCost.Size = new System.Drawing.Size(200, 21);
            this.textBoxStorageCost.TabIndex = 8;
            this.textBoxStorageCost.TabStop = false;
            this.textBoxStorageCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(14, 170);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(62, 18);
            this.label9.TabIndex = 120;
            this.label9.Text = "即时成本";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonLookStockPrice
            // 
            this.buttonLookStockPrice.Enabled = false;
            this.buttonLookStockPrice.Location = new System.Drawing.Point(-15, 286);
            this.buttonLookStockPrice.Name = "buttonLookStockPrice";
            this.buttonLookStockPrice.Size = new System.Drawing.Size(56, 23);
            this.buttonLookStockPrice.TabIndex = 11;
            this.buttonLookStockPrice.Text = "查进价";
            this.buttonLookStockPrice.Visible = false;
            this.buttonLookStockPrice.Click += new System.EventHandler(this.buttonLookStockPrice_Click);
            // 
            // pictureBoxHelp
            // 
            this.pictureBoxHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxHelp.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxHelp.Image")));
            this.pictureBoxHelp.Location = new System.Drawing.Point(267, 8);
            this.pictureBoxHelp.Name = "pictureBoxHelp";
            this.pictureBoxHelp.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxHelp.TabIndex = 529;
            this.pictureBoxHelp.TabStop = false;
            this.pictureBoxHelp.Click += new System.EventHandler(this.pictureBoxHelp_Click);
            // 
            // FormInputRedeployDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(298, 346);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBoxHelp);
            this.Controls.Add(this.textBoxStorageCost);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.textBoxStorageAmount);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.buttonSelectMerchandise);
            this.Controls.Add(this.buttonLookStockPrice);
            this.Controls.Add(this.textBoxUnit);
            this.Controls.Add(this.textBoxMoney);
            this.Controls.Add(this.textBoxAmount);
            this.Controls.Add(this.textBoxPrice);
            this.Controls.Add(this.textBoxShortName);
            this.Controls.Add(this.textBoxNumber);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.buttonSaveClose);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSaveNew);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInputRedeployDetail";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "输入调拨商品信息";
            this.Activated += new System.EventHandler(this.FormInputRedeployDetail_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormInputRedeployDetail_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormInputRedeployDetail_KeyDown);
            this.Load += new System.EventHandler(this.FormInputRedeployDetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public string ChoosedShortName = "";

        /// <summary>
        /// The owning transfer-document form. The save handlers set its DataModified, textBoxMoney
        /// and protectedTotalMoney fields and call its AddDS, UpdateDS and SelectRow methods.
        /// </summary>
        private FormInputRedeploy ParentWindow;

        /// <summary>
        /// Activated fires each time the window regains focus, and this flag limits the data
        /// loading to the first time.
        /// </summary>
        private bool FirstActive = true;						// 判断是否是首次激活该窗口

        /// <summary>
        /// Set by the TextChanged handlers and cleared after the initial load or a successful save;
        /// FormClosing asks to save while it is true.
        /// </summary>
        private bool DataModified = false;						// 窗口中的有关数据是否被修改过

        private string OperatingRedeployID = "";				// 正在操作的单据内码
        /// <summary>
        /// Index into ClassStaticData.Redeploy.RedeployDetail that selects the ClassRedeployDetail
        /// this dialog edits.
        /// </summary>
        private int OperatingRedeployRow = -1;					// 正在操作的单据在DataSet中的行
        /// <summary>
        /// -1 means new-entry mode. A value of 0 or more means edit mode, in which the title
        /// changes, SetDetailInfo fills the fields, and Save-and-new is never enabled.
        /// </summary>
        private int OperatingNumber = -1;						// 正在操作的单据详细信息的序号

        /// <summary>
        /// Row index into myDetail.RedeployDetailListDS.Tables[0]; it is read only in edit mode, by
        /// SetDetailInfo.
        /// </summary>
        private int OperatingNumberRow = -1;					// 正在操作的详细信息在DataSet中的行
        /// <summary>
        /// Set whenever a name is resolved or chosen, cleared when a service item is rejected, and
        /// passed to Add or Update on save.
        /// </summary>
        private string operatingMerchandiseID = "";				// 正在操作的商品的内码

        /// <summary>
        /// Passed to the tree chooser and updated to the category of the item just picked, so the
        /// next chooser opens in that category.
        /// </summary>
        private string DefaultCategory = "";					// 默认的商品类别代码
        private string operatingWarehouse = "";					// 操作的仓库名称
        /// <summary>
        /// Date passed to the storage balance query together with the warehouse.
        /// </summary>
        private DateTime operatingRedeployDate = DateTime.Now;			// 调拨单的日期

        /// <summary>
        /// "空" means empty or cleared and "尚未检查" is set by every text change. "有效" is set after a
        /// successful lookup or pick, and "无效" after a failed length check or chooser error.
        /// CheckData accepts only "有效".
        /// </summary>
        private string merchandiseNameState = "空";				// 商品名称的状态 "空"“尚未检查”“有效”“无效”
        /// <summary>
        /// Used in place of textBoxPrice when the staff member lacks cost permission, because that
        /// box then holds a placeholder string; it is filled from the row in edit mode or from the
        /// storage cost after a pick.
        /// </summary>
        private decimal protectedPrice = 0;						// 受保护的调拨单价
        /// <summary>
        /// Filled from the row in edit mode. Saving always recomputes money as price times amount
        /// rather than reading this field.
        /// </summary>
        private decimal protectedMoney = 0;						// 受保护的调拨金额

        public FormInputRedeployDetail(FormInputRedeploy ISW, string RedeployID, int RedeployRow, int Number, int NumberRow, string warehouse, DateTime redeployDate)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // Stores the caller's context; the Activated and save handlers read these fields
            // later, since InitializeComponent has already run.
            ParentWindow = ISW;
            OperatingRedeployID = RedeployID;
            OperatingRedeployRow = RedeployRow;
            OperatingNumber = Number;
            OperatingNumberRow = NumberRow;
            operatingWarehouse = warehouse;
            operatingRedeployDate = redeployDate;
        }

        /// <summary>
        /// 窗体装载事件
        /// </summary>
        private void FormInputRedeployDetail_Load(object sender, System.EventArgs e)
        {
            // 自动进入中文状态
            ClassLibraryCommon.ClassInterface.SetImeToHangul(this.Controls);

            // Lets the form's KeyDown see Return and F1 before the focused control does.
            this.KeyPreview = true;
            // 设置单位的 ToolTip
            SetToolTips();
            // Without cost permission, the price, money and storage cost boxes are disabled and
            // show a placeholder. CheckData then skips the numeric price check, and
            // SaveRedeployDetail takes protectedPrice because the price text is not blank.
            if (ClassLibraryData.ClassStaticData.currentStaffViewCostPermission == false)
            {
                // This assignment fires textBoxPrice_TextChanged, which enables Save-and-close and
                // sets DataModified; the first Activated resets both afterwards.
                textBoxPrice.Text = "受保护数据";
                textBoxPrice.Enabled = false;
                textBoxMoney.Text = "受保护数据";
                textBoxMoney.Enabled = false;
                textBoxStorageCost.Text = "受保护数据";
                textBoxStorageCost.Enabled = false;
            }
        }

        /// <summary>
        /// 窗体显示事件，用于加载数据
        /// </summary>
        private void FormInputRedeployDetail_Activated(object sender, System.EventArgs e)
        {
            if (FirstActive == true)
            {
                FirstActive = false;
                // Repaints the form before the blocking load below, so the window is drawn behind
                // the wait message.
                this.Refresh();

                ClassLibraryCommon.ClassWaitMessage WM = new ClassLibraryCommon.ClassWaitMessage("正在装载数据，请稍候......");
                WM.Show();

                // The cache must be loaded before SetDetailInfo, because GetMerchandiseShowName
                // looks names up in it.
                LoadMerchandiseInfoList();

                // The detail object is reached through static data, so the parent window works on
                // the same instance.
                ClassLibraryOperation.Redeploy.ClassRedeployDetail myDetail = (ClassLibraryOperation.Redeploy.ClassRedeployDetail)ClassLibraryData.ClassStaticData.Redeploy.RedeployDetail[OperatingRedeployRow];

                // Edit mode loads the existing line, while new mode only reserves the next free
                // line number.
                if (OperatingNumber >= 0)
                {
                    this.Text = "修改调拨商品信息";
                    SetDetailInfo();
                }
                else
                {
                    //  设置序号的值
                    int DetailNumber = myDetail.GetNewNumber();
                    // textBoxNumber has no TextChanged handler, so setting it does not mark the
                    // form modified.
                    textBoxNumber.Text = DetailNumber.ToString();
                }
                // 保存按钮设为不可用
                buttonSaveNew.Enabled = false;
                // Filling the fields above fires the TextChanged handlers, which enable the save
                // buttons and set DataModified; these lines undo that, so a freshly loaded form
                // counts as unchanged.
                buttonSaveClose.Enabled = false;
                DataModified = false;

                WM.Hide();
                // Typing starts in the merchandise box, and its Leave handler validates the entry.
                this.textBoxShortName.Focus();
            }
        }

        #region 设置各种说明对象（如提示按钮、帮助链接等）

        /// <summary>
        /// 设置各个控件的 tooltip 提示
        /// </summary>
        private void SetToolTips()
        {
            // The tips show the Alt shortcuts that come from the & mnemonics in the button
            // captions.
            this.toolTip.SetToolTip(this.buttonCancel, " Alt+C ");
            this.toolTip.SetToolTip(this.buttonSaveClose, " Alt+Q ");
            this.toolTip.SetToolTip(this.buttonSaveNew, " Alt+S ");
            this.toolTip.SetToolTip(this.buttonSelectMerchandise, " 选择或管理商品 ");
            this.toolTip.SetToolTip(this.pictureBoxHelp, " 查看与本功能相关的视屏教学 ");
        }

        #endregion



        /// <summary>
        /// 装载商品基本信息列表
        /// </summary>
        private void LoadMerchandiseInfoList()
        {
            string ErrorString = "";

            // On failure the returned error text gets an error code appended and is shown, but
            // loading of the form continues.
            if (ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListLoadIncremental(ClassLibraryData.ClassStaticData.LocalCacheConnectionString, "是", ref ErrorString) == false)
            {
                ErrorString += "错误代码：0506291136。装载正在经营的商品列表失败。\n";
                ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorString, "装载正在经营的商品列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 设置调拨详细信息
        /// </summary>
        private void SetDetailInfo()
        {
            ClassLibraryOperation.Redeploy.ClassRedeployDetail myDetail = (ClassLibraryOperation.Redeploy.ClassRedeployDetail)ClassLibraryData.ClassStaticData.Redeploy.RedeployDetail[OperatingRedeployRow];
            int RetailDetailRow = OperatingNumberRow;

            // The line number comes from the stored row, so the edited line keeps its number; on
            // save NumberExist then routes it to Update.
            textBoxNumber.Text = myDetail.RedeployDetailListDS.Tables[0].Rows[RetailDetailRow]["单内序号"].ToString();

            operatingMerchandiseID = myDetail.RedeployDetailListDS.Tables[0].Rows[RetailDetailRow]["商品内码"].ToString();
            // An empty show name means the stored merchandise id was not found in the loaded list.
            textBoxShortName.Text = ClassLibraryData.ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(operatingMerchandiseID);

            // 判断该商品是否已经被删除
            if (textBoxShortName.Text.Trim() == "")
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, "该商品已经被删除，您不能再修改这个商品的相关信息。\n\n如果必须修改，请先到“系统设置”下的“基本信息”下的“商品”一项中，使用鼠标右键菜单中的“查看已删除商品”功能恢复该商品的商品信息，然后再到此处进行修改。", "装载详细信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
            }

            // Set after the Text assignment above, because that assignment fires TextChanged,
            // which resets the state to "尚未检查".
            merchandiseNameState = "有效";

            textBoxUnit.Text = myDetail.RedeployDetailListDS.Tables[0].Rows[RetailDetailRow]["计量单位"].ToString();

            if (ClassLibraryData.ClassStaticData.currentStaffViewCostPermission == true)
            {
                decimal REFPrice = decimal.Parse(myDetail.RedeployDetailListDS.Tables[0].Rows[RetailDetailRow]["调拨单价"].ToString());
                // "0.00####" keeps at least two and at most six decimals, so 12.5 shows as "12.50"
                // and 1.2345678 as "1.234568".
                textBoxPrice.Text = REFPrice.ToString("0.00####");
                decimal REFMoney = decimal.Parse(myDetail.RedeployDetailListDS.Tables[0].Rows[RetailDetailRow]["调拨金额"].ToString());
                textBoxMoney.Text = REFMoney.ToString("0.00####");
            }
            else
            {
                // The stored price and money are kept in fields instead, because the boxes hold
                // placeholders for this user.
                protectedPrice = decimal.Parse(myDetail.RedeployDetailListDS.Tables[0].Rows[RetailDetailRow]["调拨单价"].ToString());
                protectedMoney = decimal.Parse(myDetail.RedeployDetailListDS.Tables[0].Rows[RetailDetailRow]["调拨金额"].ToString());
            }

            decimal REFAmount = decimal.Parse(myDetail.RedeployDetailListDS.Tables[0].Rows[RetailDetailRow]["调拨数量"].ToString());
            // "0.######" drops trailing zeros, so 3.000 shows as "3" and 2.5 as "2.5".
            textBoxAmount.Text = REFAmount.ToString("0.######");

            decimal storageCost = 0;
            decimal storageAmount = 0;
            string errorString = "";
            // Returns the cost and quantity through ref arguments for this warehouse and date. On
            // success the quantity is shown with the warehouse in brackets, for example "12 [A]".
            if (ClassLibraryData.ClassStaticData.MerchandiseStorage.GetOneMerchandiseStorageBalance(operatingWarehouse, operatingMerchandiseID, operatingRedeployDate, ref storageCost, ref storageAmount, ref errorString) == true)
            {
                textBoxStorageAmount.Text = storageAmount.ToString("0.######") + " [" + operatingWarehouse + "]";
                if (ClassLibraryData.ClassStaticData.currentStaffViewCostPermission == true)
                {
                    textBoxStorageCost.Text = storageCost.ToString("0.00####");
                }
            }
            else
            {
                // On failure explanatory text replaces the numbers; the cost text is set only when
                // the user may see costs.
                textBoxStorageAmount.Text = "未能获得商品库存数量";
                if (ClassLibraryData.ClassStaticData.currentStaffViewCostPermission == true)
                {
                    textBoxStorageCost.Text = "未能获得商品库存成本";
                }
            }
        }

        /// <summary>
        /// 检查商品名称是否合法
        /// </summary>
        private void textBoxShortName_Leave(object sender, System.EventArgs e)
        {
            string ErrorString = "";
            string merchandiseShortName = textBoxShortName.Text.Trim();

            // Moving to the chooser button skips validation, so the user can pick from the tree
            // instead; buttonSelectMerchandise_Leave runs this check later if the text is still
            // unchecked.
            if (this.ActiveControl != buttonSelectMerchandise)
            {
                // Only text changed since the last check is decoded; a name set by the chooser is
                // already "有效" and is left alone.
                if (merchandiseNameState == "尚未检查")
                {
                    if (merchandiseShortName != "")
                    {
                        // 检查输入是否有效
                        if (ClassLibraryCommon.ClassData.CheckStringLength(merchandiseShortName, 200, "商品名称或编码", ref ErrorString) == true)
                        {
                            // Refreshes the cache before decoding so that recently added
                            // merchandise can be found.
                            if (ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListLoadIncremental(ClassLibraryData.ClassStaticData.LocalCacheConnectionString, "是", ref ErrorString) == false)
                            {
                                ErrorString += "错误代码：0506291144。装载商品基本信息列表失败。\n";
                                ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorString, "装载商品基本信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }

                            DataRow aRow = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].NewRow();

                            // Resolves the typed text to a merchandise row, and a null result is
                            // treated as no match. Per label6, the text may be a number, name,
                            // barcode, store code or mnemonic code.
                            aRow = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDecode(merchandiseShortName, false);

                            if (aRow != null)		// 如果有这个商品
                            {
                                operatingMerchandiseID = aRow["商品内码"].ToString();
                                // Replaces the typed code with the canonical display name. This
                                // fires TextChanged, which is why the next line sets the state to
                                // "有效" afterwards.
                                textBoxShortName.Text = ClassLibraryData.ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(operatingMerchandiseID);
                                merchandiseNameState = "有效";

                                // Service items are refused; only other items get their unit and
                                // stock filled in.
                                if (aRow["服务类商品"].ToString() != "是") //如果不是服务类商品
                                {
                                    textBoxUnit.Text = aRow["计量单位"].ToString();

                                    decimal storageCost = 0;
                                    decimal storageAmount = 0;
                                    if (ClassLibraryData.ClassStaticData.MerchandiseStorage.GetOneMerchandiseStorageBalance(operatingWarehouse, operatingMerchandiseID, operatingRedeployDate, ref storageCost, ref storageAmount, ref ErrorString) == true)
                                    {
                                        textBoxStorageAmount.Text = storageAmount.ToString("0.######") + " [" + operatingWarehouse + "]";
                                        if (ClassLibraryData.ClassStaticData.currentStaffViewCostPermission == true)
                                        {
                                            textBoxStorageCost.Text = storageCost.ToString("0.00####");
                                            // The current storage cost becomes the default
                                            // transfer price, overwriting any price typed earlier.
                                            textBoxPrice.Text = storageCost.ToString("0.00####");
                                        }
                                        else
                                        {
                                            // Without cost permission the cost goes to
                                            // protectedPrice, which SaveRedeployDetail uses as the
                                            // price.
                                            protectedPrice = storageCost;
                                        }
                                    }
                                    else
                                    {
                                        // On failure the price is not touched and keeps its
                                        // previous value.
                                        textBoxStorageAmount.Text = "未能获得商品库存数量";
                                        if (ClassLibraryData.ClassStaticData.currentStaffViewCostPermission == true)
                                        {
                                            textBoxStorageCost.Text = "未能获得商品库存成本";
                                        }
                                    }
                                }
                                else
                                {
                                    ClassLibraryData.ClassStaticData.ShowMessage(this, "您输入的商品“" + textBoxShortName.Text + "”是一种服务类商品，不能对服务类商品进行调拨操作。", "商品无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    operatingMerchandiseID = "";
                                    textBoxShortName.Text = "";
                                    // Clearing the text fires TextChanged and sets "尚未检查", so the
                                    // state is reset to "空" after it.
                                    merchandiseNameState = "空";
                                    textBoxShortName.Focus();
                                }
                            }
                            else
                            {
                                // The state stays "尚未检查", so the next Leave decodes the text
                                // again.
                                ClassLibraryData.ClassStaticData.ShowMessage(this, "您输入的商品名称或编码无效，请核对后重新输入。", "商品名称或编码无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                textBoxShortName.SelectAll();
                                textBoxShortName.Focus();
                            }
                        }
                        else
                        {
                            ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorString, "商品名称或编码无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // "无效" stops later Leave events from re-checking until the text
                            // changes, and CheckData will refuse it.
                            merchandiseNameState = "无效";
                            textBoxShortName.SelectAll();
                            textBoxShortName.Focus();
                        }
                    }
                    else
                    {
                        ClassLibraryData.ClassStaticData.ShowMessage(this, "“商品名称”不能为空，请输入商品的简称或编码。", "商品名称或编码无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // An empty name is reported at once, and focus returns to the box.
                        merchandiseNameState = "空";
                        textBoxShortName.Focus();
                    }
                }
            }
        }

        #region "选择商品"

        /// <summary>
        /// 选择商品
        /// </summary>
        private void buttonSelectMerchandise_Click(object sender, System.EventArgs e)
        {
            string ErrorString = "";
            string choosedMerchandiseID = ChooseMerchandiseInTree(DefaultCategory, ref ErrorString);
            // An empty ErrorString means the cache loaded; the chooser result is checked only in
            // that case.
            if (ErrorString == "")
            {
                // An empty id means the chooser was closed without a selection.
                if (choosedMerchandiseID != "") //如果选择了商品
                {
                    operatingMerchandiseID = choosedMerchandiseID;
                    textBoxShortName.Text = ClassLibraryData.ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(operatingMerchandiseID);
                    // Set after the Text assignment above, because that assignment's TextChanged
                    // resets the state to "尚未检查".
                    merchandiseNameState = "有效";
                    DefaultCategory = ClassLibraryData.ClassStaticData.MerchandiseInfo.GetMerchandiseCategoryCode(operatingMerchandiseID);

                    string Unit = "";
                    decimal REFCost = 0;
                    string serviceMerchandise = "";
                    // If the id is not found in the cache, the ref values stay at their defaults,
                    // so serviceMerchandise "" counts as a normal item.
                    GetMerchandiseDetail(operatingMerchandiseID, ref Unit, ref REFCost, ref serviceMerchandise);

                    if (serviceMerchandise != "是") //如果不是服务类商品
                    {
                        textBoxUnit.Text = Unit;

                        decimal storageCost = 0;
                        decimal storageAmount = 0;

                        if (ClassLibraryData.ClassStaticData.MerchandiseStorage.GetOneMerchandiseStorageBalance(operatingWarehouse, operatingMerchandiseID, operatingRedeployDate, ref storageCost, ref storageAmount, ref ErrorString) == true)
                        {
                            textBoxStorageAmount.Text = storageAmount.ToString("0.######") + " [" + operatingWarehouse + "]";
                            if (ClassLibraryData.ClassStaticData.currentStaffViewCostPermission == true)
                            {
                                textBoxStorageCost.Text = storageCost.ToString("0.00####");
                                // As with typed names, the storage cost becomes the default
                                // transfer price.
                                textBoxPrice.Text = storageCost.ToString("0.00####");
                            }
                            else
                            {
                                protectedPrice = storageCost;
                            }
                        }
                        else
                        {
                            textBoxStorageAmount.Text = "未能获得商品库存数量";
                            if (ClassLibraryData.ClassStaticData.currentStaffViewCostPermission == true)
                            {
                                textBoxStorageCost.Text = "未能获得商品库存成本";
                            }
                        }

                        // After a successful pick, focus jumps to the first field the user can
                        // edit.
                        SetFocusToPriceORAmount();
                    }
                    else
                    {
                        ClassLibraryData.ClassStaticData.ShowMessage(this, "您输入的商品“" + textBoxShortName.Text + "”是一种服务类商品，不能对服务类商品进行调拨操作。", "商品无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        operatingMerchandiseID = "";
                        textBoxShortName.Text = "";
                        merchandiseNameState = "空";
                        textBoxShortName.Focus();
                    }
                }
                else
                {
                    // With nothing chosen, the typed text is selected again so it can be retyped.
                    textBoxShortName.SelectAll();
                    textBoxShortName.Focus();
                }
            }
            else
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorString, "选择商品失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // A chooser failure marks the name "无效", so CheckData will refuse it until the
                // text changes.
                merchandiseNameState = "无效";
            }
        }

        /// <summary>
        /// 以树型的方式选择商品
        /// </summary>
        /// <param name="DefaultCategoryName"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        private string ChooseMerchandiseInTree(string DefaultCategoryName, ref string ErrorMessage)
        {
            string ChoosedMerchandiseID = "";

            // The cache is refreshed before the chooser opens. On failure the chooser is not shown
            // and "" is returned together with the appended error text.
            if (ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListLoadIncremental(ClassLibraryData.ClassStaticData.LocalCacheConnectionString, "是", ref ErrorMessage) == true)
            {
                ClassLibraryBaseInfo.MerchandiseInfo.FormChooseMerchandiseInTree formChooseMerchandise = new ClassLibraryBaseInfo.MerchandiseInfo.FormChooseMerchandiseInTree(DefaultCategoryName, "");
                formChooseMerchandise.ShowDialog(this);
                // The chooser hands back its selection through the static
                // ClassStaticData.ChoosedMerchandiseID, which is read after ShowDialog returns.
                ChoosedMerchandiseID = ClassLibraryData.ClassStaticData.ChoosedMerchandiseID;
                // Disposed after the result is read, because a form shown with ShowDialog is not
                // disposed when it closes.
                formChooseMerchandise.Dispose();
            }
            else
            {
                ErrorMessage += "错误代码：0602091610。装载商品基本信息列表失败。\n";
            }

            return ChoosedMerchandiseID;
        }

        /// <summary>
        /// 根据商品编码获得商品信息
        /// </summary>
        /// <param name="merchandiseID"></param>
        /// <param name="Unit"></param>
        /// <param name="REFCost"></param>
        /// <param name="serviceMerchandise"></param>
        private void GetMerchandiseDetail(string merchandiseID, ref string Unit, ref decimal REFCost, ref string serviceMerchandise)
        {
            // A linear scan of the cached list compares trimmed, upper-cased ids, and the first
            // match fills the ref values. A non-numeric 参考进价 makes decimal.Parse throw.
            for (int i = 0; i < ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows.Count; i++)
            {
                if (ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["商品内码"].ToString().Trim().ToUpper() == merchandiseID.Trim().ToUpper())
                {
                    Unit = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["计量单位"].ToString();
                    REFCost = decimal.Parse(ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["参考进价"].ToString());
                    serviceMerchandise = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["服务类商品"].ToString();
                    return;
                }
            }
        }

        /// <summary>
        /// 根据商品编码查找商品所属的类名
        /// </summary>
        /// <param name="merchandiseID"></param>
        /// <returns></returns>
        private string GetMerchandiseCategoryName(string merchandiseID)
        {
            // Uses the same trimmed, case-insensitive scan as GetMerchandiseDetail and returns ""
            // when no row matches.
            string categoryName = "";
                      
            for (int i = 0; i < ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows.Count; i++)
            {
                if (ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["商品内码"].ToString().Trim().ToUpper() == merchandiseID.Trim().ToUpper())
                {
                    categoryName = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["商品类别"].ToString();
                    break;
                }
            }
            return categoryName;
        }
        #endregion

        private void textBoxPrice_Enter(object sender, System.EventArgs e)
        {
            // Selecting on entry lets typing replace the whole value.
            textBoxPrice.SelectAll();
        }

        private void textBoxAmount_Enter(object sender, System.EventArgs e)
        {
            textBoxAmount.SelectAll();
        }

        private void textBoxPrice_Leave(object sender, System.EventArgs e)
        {
            // Without permission the box is disabled and holds a placeholder, so nothing is
            // checked or recomputed.
            if (ClassLibraryData.ClassStaticData.currentStaffViewCostPermission == true)
            {
                if (textBoxPrice.Text.Trim() == "")
                {
                    // A blank price becomes "0.00", which fires TextChanged and marks the form
                    // modified.
                    textBoxPrice.Text = "0.00";
                }

                // Per the message below, a valid number has at most 14 digits and at most 6
                // decimals.
                if (ClassLibraryCommon.ClassData.IsValidNumber(textBoxPrice.Text) == true)
                {
                    SetMoney();
                }
                else
                {
                    // No message when focus moved to Cancel, so the user can leave without being
                    // stopped by an invalid price.
                    if (this.ActiveControl != buttonCancel)
                    {
                        ClassLibraryData.ClassStaticData.ShowMessage(this, "您输入的调拨单价无效。调拨单价必须是不大于14位的数字（不含正负号和小数点，小数点后最多支持6位）。", "调拨单价无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        SetFocusToPriceORAmount();
                    }
                }
            }
        }

        private void textBoxAmount_Leave(object sender, System.EventArgs e)
        {
            if (textBoxAmount.Text.Trim() == "")
            {
                // A blank amount becomes "0.00"; this passes the number check but CheckData
                // rejects it because the amount must be greater than zero.
                textBoxAmount.Text = "0.00";
            }

            if (ClassLibraryCommon.ClassData.IsValidNumber(textBoxAmount.Text) == true)
            {
                decimal amount = decimal.Parse(textBoxAmount.Text);
                // Recomputes the subtotal whenever a valid amount is left.
                SetMoney();
            }
            else
            {
                if (this.ActiveControl != buttonCancel)
                {
                    ClassLibraryData.ClassStaticData.ShowMessage(this, "您输入的调拨数量无效。调拨数量必须是不大于14位的数字（不含正负号和小数点，小数点后最多支持6位）。", "调拨数量无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    textBoxAmount.SelectAll();
                    textBoxAmount.Focus();
                }
            }
        }

        /// <summary>
        /// 设置商品金额
        /// </summary>
        private void SetMoney()
        {
            // Does nothing without cost permission; the money box keeps its placeholder, and the
            // stored money is computed in SaveRedeployDetail.
            if (ClassLibraryData.ClassStaticData.currentStaffViewCostPermission == true)
            {
                if (textBoxPrice.Text == "")
                {
                    textBoxPrice.Text = "0.00";
                }
                if (textBoxAmount.Text == "")
                {
                    textBoxAmount.Text = "0";
                }
                if (ClassLibraryCommon.ClassData.IsValidNumber(textBoxPrice.Text.Trim()) == true)
                {
                    if (ClassLibraryCommon.ClassData.IsValidNumber(textBoxAmount.Text.Trim()) == true)
                    {
                        decimal price = decimal.Parse(textBoxPrice.Text);
                        decimal amount = decimal.Parse(textBoxAmount.Text);
                        // For example, price 12.50 and amount 3 give 37.5, shown as "37.50";
                        // 0.333333 times 3 gives "0.999999".
                        decimal money = price * amount;
                        textBoxMoney.Text = money.ToString("0.00####");
                    }
                    else
                    {
                        // Invalid input is reported only when focus is not moving to Cancel.
                        if (this.ActiveControl != buttonCancel)
                        {
                            ClassLibraryData.ClassStaticData.ShowMessage(this, "您输入的调拨数量无效。调拨数量必须是不大于14位的数字（不含正负号和小数点，小数点后最多支持6位）。", "调拨数量无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            textBoxAmount.SelectAll();
                            textBoxAmount.Focus();
                        }
                    }
                }
                else
                {
                    if (this.ActiveControl != buttonCancel)
                    {
                        ClassLibraryData.ClassStaticData.ShowMessage(this, "您输入的调拨单价无效。调拨单价必须是不大于14位的数字（不含正负号和小数点，小数点后最多支持6位）。", "调拨单价无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        SetFocusToPriceORAmount();
                    }
                }
            }
        }

        private void buttonLookStockPrice_Click(object sender, System.EventArgs e)
        {
            
        }

        #region 保存详细信息

        /// <summary>
        /// 保存并新增
        /// </summary>
        private void buttonSaveNew_Click(object sender, System.EventArgs e)
        {
            // Focusing the button fires Leave on the field being edited, which may validate it and
            // pull focus back. Focused is then false and the save is skipped.
            this.buttonSaveNew.Focus();

            if (this.buttonSaveNew.Focused == true)
            {
                string ErrorString = "";

                // Captured before ClearAll, so the parent can select the line that was just saved.
                int SavedNumber = int.Parse(textBoxNumber.Text);

                if (SaveRedeployDetail(ref ErrorString) == true)
                {
                    // ClearAll fires the TextChanged handlers, which is why DataModified is reset
                    // at the end of this branch.
                    ClearAll();

                    ClassLibraryOperation.Redeploy.ClassRedeployDetail myDetail = (ClassLibraryOperation.Redeploy.ClassRedeployDetail)ClassLibraryData.ClassStaticData.Redeploy.RedeployDetail[OperatingRedeployRow];
                    // Marks the parent document modified, and shows the new total or stores it
                    // where costs are hidden.
                    ParentWindow.DataModified = true;
                    if (ClassLibraryData.ClassStaticData.currentStaffViewCostPermission == true)
                    {
                        ParentWindow.textBoxMoney.Text = myDetail.TotalMoney().ToString("0.00");
                    }
                    else
                    {
                        ParentWindow.protectedTotalMoney = myDetail.TotalMoney();
                    }
                    ParentWindow.SelectRow(SavedNumber);

                    // Reserves the next line number, so the next save adds a new line instead of
                    // updating this one.
                    SavedNumber = myDetail.GetNewNumber();
                    textBoxNumber.Text = SavedNumber.ToString();
                    textBoxShortName.Focus();
                    DataModified = false;
                }
                else
                {
                    ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorString, "保存调拨单详细信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// 保存调拨单详细信息
        /// </summary>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        private bool SaveRedeployDetail(ref string ErrorMessage)
        {
            // Stays false unless Add or Update succeeds; a failed CheckData returns false with its
            // message.
            bool Result = false;

            decimal money = 0;
            int Number = 0;

            // CheckData returns "" when every field is valid; otherwise its text replaces
            // ErrorMessage.
            ErrorMessage = CheckData();

            if (ErrorMessage == "")
            {
                Number = int.Parse(textBoxNumber.Text);
                string ShortName = textBoxShortName.Text;
                string Unit = textBoxUnit.Text;
                decimal price = 0;
                if (textBoxPrice.Text.Trim() != "")
                {
                    // With permission the typed price is parsed. Without it, protectedPrice is
                    // used, and the placeholder text keeps this branch reachable.
                    if (ClassLibraryData.ClassStaticData.currentStaffViewCostPermission == true)
                    {
                        price = decimal.Parse(textBoxPrice.Text.Trim());
                    }
                    else
                    {
                        price = protectedPrice;
                    }
                }
                decimal amount = 0;
                if (textBoxAmount.Text != "")
                {
                    amount = decimal.Parse(textBoxAmount.Text);
                }
                // The stored money is always recomputed here instead of read from textBoxMoney,
                // for example 2.5 × 4 = 10.
                money = price * amount;

                ClassLibraryCommon.ClassWaitMessage WM = new ClassLibraryCommon.ClassWaitMessage("正在保存数据，请稍候......");
                WM.Show();

                ClassLibraryOperation.Redeploy.ClassRedeployDetail myDetail = (ClassLibraryOperation.Redeploy.ClassRedeployDetail)ClassLibraryData.ClassStaticData.Redeploy.RedeployDetail[OperatingRedeployRow];
                {
                    // NumberExist decides between adding a new line and updating an existing one.
                    // A number from GetNewNumber leads to Add, and an edited line's own number
                    // leads to Update.
                    if (myDetail.NumberExist(Number) == false)                        // 如果这个序号尚不存在
                    {
                        if (myDetail.Add(Number, operatingMerchandiseID, ShortName, Unit, price, amount, money, ref ErrorMessage) == true)
                        {
                            // After the detail object changes, the parent refreshes its grid data
                            // for this number and selects the row.
                            ParentWindow.AddDS(Number);
                            ParentWindow.SelectRow(Number);
                            Result = true;
                        }
                        else
                        {
                            // An error code is appended after any text from Add; Result stays
                            // false.
                            ErrorMessage += "错误代码：0602091830。新增调拨单详细信息失败。\n";
                        }
                    }
                    else
                    {
                        if (myDetail.Update(Number, operatingMerchandiseID, ShortName, Unit, price, amount, money, ref ErrorMessage) == true)
                        {
                            ParentWindow.UpdateDS(Number);
                            ParentWindow.SelectRow(Number);
                            Result = true;
                        }
                        else
                        {
                            ErrorMessage += "错误代码：0602091831。更新调拨单详细信息失败。\n";
                        }
                    }
                }
                // Reached on both success and failure, so the wait message is always hidden.
                WM.Hide();
            }
            return Result;
        }

        /// <summary>
        /// 检查数据的合法性
        /// </summary>
        private string CheckData()
        {
            // The header is returned only if at least one problem is appended; otherwise it is
            // replaced by "" below.
            string ErrorString = "请检查以下项目：\n";

            string merchandiseShortName = textBoxShortName.Text.Trim();
            if (merchandiseShortName == "")
            {
                ErrorString += "“商品名称”不能为空。\n";
            } 
            else
            {
                // On failure CheckStringLength appends its own message to ErrorString.
                if (ClassLibraryCommon.ClassData.CheckStringLength(merchandiseShortName, 200, "商品名称", ref ErrorString) == true)
                {
                    // Text that was never validated or failed validation counts as unknown
                    // merchandise.
                    if (merchandiseNameState != "有效")
                    {
                        ErrorString += "无此商品，商品名称或编码不存在。\n";
                    }
                }
            }

            if (textBoxPrice.Text.Trim() == "")
            {
                ErrorString += "“调拨单价”不能为空。\n";
            }
            // The numeric price check is skipped without permission, because the box holds a
            // placeholder.
            if (ClassLibraryData.ClassStaticData.currentStaffViewCostPermission == true)
            {
                if (ClassLibraryCommon.ClassData.IsValidNumber(textBoxPrice.Text.Trim()) == false)
                {
                    ErrorString += "“调拨单价”无效，调拨单价必须是不大于14位的数字（不含正负号和小数点，小数点后最多支持6位）。\n";
                }
            }

            if (textBoxAmount.Text.Trim() == "")
            {
                ErrorString += "“调拨数量”不能为空。\n";
            }
            // The amount must parse and be greater than zero, so 0, "0.00" or -1 all fail.
            if (ClassLibraryCommon.ClassData.IsValidNumber(textBoxAmount.Text.Trim()) == true)
            {
                decimal amount = decimal.Parse(textBoxAmount.Text.Trim());
                if (amount <= 0)
                {
                    ErrorString += "“调拨数量”无效，调拨数量必须大于零。\n";
                }
            }
            else
            {
                ErrorString += "“调拨数量”无效，调拨数量必须是不大于14位的数字（不含正负号和小数点，小数点后最多支持6位）。\n";
            }
            if (ErrorString == "请检查以下项目：\n")
            {
                ErrorString = "";
            }
            return ErrorString;
        }

        /// <summary>
        /// 清除各个对象中的值
        /// </summary>
        private void ClearAll()
        {
            // Clearing the name fires TextChanged and sets "尚未检查"; the state is reset to "空" at
            // the end of this method.
            textBoxShortName.Text = "";
            textBoxUnit.Text = "";
            // Without permission the price and cost boxes keep their placeholders; only
            // protectedPrice is reset.
            if (ClassLibraryData.ClassStaticData.currentStaffViewCostPermission == true)
            {
                textBoxPrice.Text = "";
                textBoxStorageCost.Text = "";
            }
            textBoxAmount.Text = "";
            textBoxMoney.Text = "";
            textBoxStorageAmount.Text = "";
            protectedPrice = 0;
            merchandiseNameState = "空";
        }
        #endregion

        private void buttonSaveClose_Click(object sender, System.EventArgs e)
        {
            // Same focus check as Save-and-new: a Leave handler that rejects the current field
            // keeps the save from running.
            this.buttonSaveClose.Focus();

            if (this.buttonSaveClose.Focused == true)
            {
                string ErrorString = "";

                if (SaveRedeployDetail(ref ErrorString) == true)
                {
                    ClassLibraryOperation.Redeploy.ClassRedeployDetail myDetail = (ClassLibraryOperation.Redeploy.ClassRedeployDetail)ClassLibraryData.ClassStaticData.Redeploy.RedeployDetail[OperatingRedeployRow];
                    ParentWindow.DataModified = true;
                    if (ClassLibraryData.ClassStaticData.currentStaffViewCostPermission == true)
                    {
                        ParentWindow.textBoxMoney.Text = myDetail.TotalMoney().ToString("0.00");
                    }
                    else
                    {
                        ParentWindow.protectedTotalMoney = myDetail.TotalMoney();
                    }
                    // The number box is not cleared here, so it still holds the saved line's
                    // number.
                    int SavedNumber = int.Parse(textBoxNumber.Text);
                    ParentWindow.SelectRow(SavedNumber);

                    // Cleared before Close, so FormClosing does not ask to save again.
                    DataModified = false;
                    this.Close();
                }
                else
                {
                    ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorString, "保存调拨单详细信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            // Close goes through FormClosing, which asks about unsaved changes. The form's
            // CancelButton is this button, so Esc takes the same path.
            this.Close();
        }

        #region 设置快捷键
        /// <summary>
        /// 按下了键盘上的某个键
        /// </summary>
        private void FormInputRedeployDetail_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return works like Tab in every control except the name box, whose KeyPress
                // handler sends focus to price or amount instead.
                if (this.ActiveControl != textBoxShortName)
                {
                    e.Handled = true;
                    SendKeys.Send("{TAB}");
                }
            }
            else if (e.KeyCode == Keys.F1)
            {
                e.Handled = true;
                // The help topic is looked up by the window title, which differs between new mode
                // and edit mode.
                ClassLibraryHelp.Help.FormHelp aForm = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim());
                aForm.ShowDialog();
                aForm.Dispose();
            }
        }
        #endregion

        #region 数量或单价变化时将保存按钮设为可用

        /// <summary>
        /// 商品栏的值变化时改变保存按钮的状态
        /// </summary>
        private void textBoxShortName_TextChanged(object sender, System.EventArgs e)
        {
            // Save-and-new is enabled only in new mode.
            if (OperatingNumber == -1)
            {
                buttonSaveNew.Enabled = true;
            }
            buttonSaveClose.Enabled = true;
            DataModified = true;

            // Every change, typed or set in code, marks the name for re-validation on the next
            // Leave.
            merchandiseNameState = "尚未检查";
        }

        /// <summary>
        /// 单价栏的值变化时改变保存按钮的状态
        /// </summary>
        private void textBoxPrice_TextChanged(object sender, System.EventArgs e)
        {
            // Price and amount changes enable only Save-and-close; in new mode Save-and-new
            // depends on a name change.
            buttonSaveClose.Enabled = true;
            DataModified = true;
        }

        /// <summary>
        /// 数量栏的值变化时改变保存按钮的状态
        /// </summary>
        private void textBoxAmount_TextChanged(object sender, System.EventArgs e)
        {
            buttonSaveClose.Enabled = true;
            DataModified = true;
        }
        #endregion

        #region 关闭窗口前检查数据的有效性
        /// <summary>
        /// 窗口关闭时检查详细信息是否已经保存
        /// </summary>
        private void FormInputRedeployDetail_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Yes saves before closing, No closes and discards the changes, and Cancel keeps the
            // form open.
            if (DataModified == true)	// 如果数据发生了变化
            {
                DialogResult rsltExit = ClassLibraryData.ClassStaticData.ShowMessage(this, "数据尚未保存，是否保存对数据的修改？", "确认", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (rsltExit == DialogResult.Yes)			// 如果用户想保存数据
                {
                    string ErrorString = "";
                    if (SaveRedeployDetail(ref ErrorString) == true)
                    {
                        ClassLibraryOperation.Redeploy.ClassRedeployDetail myDetail = (ClassLibraryOperation.Redeploy.ClassRedeployDetail)ClassLibraryData.ClassStaticData.Redeploy.RedeployDetail[OperatingRedeployRow];
                        if (ClassLibraryData.ClassStaticData.currentStaffViewCostPermission == true)
                        {
                            ParentWindow.textBoxMoney.Text = myDetail.TotalMoney().ToString("0.00");
                        }
                        int SavedNumber = int.Parse(textBoxNumber.Text);
                        ParentWindow.SelectRow(SavedNumber);
                        DataModified = false;
                    }
                    else
                    {
                        ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorString, "保存调拨单详细信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // A failed save cancels the close, so the user can correct the data.
                        e.Cancel = true;
                    }
                }
                else if (rsltExit == DialogResult.Cancel)				// 如果用户取消退出窗口
                {
                    e.Cancel = true;
                }
            }
        }
        #endregion

        private void textBoxShortName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter is swallowed so the multiline name box gets no line break. Moving focus
            // triggers the name box Leave validation.
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                SetFocusToPriceORAmount();
            }
        }

        /// <summary>
        /// 在商品名称栏回车后，自动进入价格和数量的输入
        /// </summary>
        private void SetFocusToPriceORAmount()
        {
            // The price box is skipped when it is disabled for users without cost permission.
            if (ClassLibraryData.ClassStaticData.currentStaffViewCostPermission == true)
            {
                textBoxPrice.SelectAll();
                textBoxPrice.Focus();
            }
            else
            {
                textBoxAmount.SelectAll();
                textBoxAmount.Focus();
            }
        }

        /// <summary>
        /// 选择商品按钮失去焦点事件
        /// </summary>
        private void buttonSelectMerchandise_Leave(object sender, System.EventArgs e)
        {
            // Runs the name check that textBoxShortName_Leave skipped when focus moved to this
            // button, unless focus went back to the name box.
            Control currentControl = this.ActiveControl;
            if (currentControl != textBoxShortName)
            {
                if (merchandiseNameState == "尚未检查")
                {
                    textBoxShortName_Leave(sender, e);
                }
            }
        }

        /// <summary>
        /// 窗体的帮助图标被点击，打开帮助窗口
        /// </summary>
        private void pictureBoxHelp_Click(object sender, System.EventArgs e)
        {
            // Opens the same help window as F1, keyed by the window title.
            ClassLibraryHelp.Help.FormHelp aForm = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim());
            aForm.ShowDialog();
            aForm.Dispose();
        }
    }
}
