using System.Data;

namespace ClassLibraryMerchandiseOperation.Sell
{
    partial class FormInputSell
    {
        #region 其他部分使用的成员

        private FormSell ParentWindow1;

        /// <summary>
        /// 正在操作的销售单编号，"" 表示新增销售单。
        /// </summary>
        public string OperatingSellID = "";

        /// <summary>
        /// "销售" 或 "退货"，只有带业务类型的构造函数设置它。
        /// </summary>
        private string OperatingCategory = "";

        /// <summary>
        /// 销售单在 ClassStaticData.Sell 的销售单列表和 SellDetail 中的行号，-1 表示尚未定位。
        /// </summary>
        public int OperatingSellRow = -1;

        private string RunningMode = "";//新增，修改

        /// <summary>
        /// 本窗口中添加、删除或打折过明细时为 true，取消时按备份恢复。
        /// </summary>
        private bool DetailModified = false;
        private DataRow BackupSell;
        private DataTable BackupSellDetail;

        // 正在录入的商品
        private string MerchandiseID = "";
        private string MerchandiseName = "";
        private string MerchandiseUnit = "";
        private decimal MerchandiseRetailPrice = 0;

        /// <summary>
        /// 新增销售单或退货单。
        /// </summary>
        /// <param name="SW">销售单列表窗口</param>
        /// <param name="currentOperatingCategory">"销售" 或 "退货"</param>
        /// <param name="SellID">销售单编号，"" 表示新增</param>
        public FormInputSell(FormSell SW, string currentOperatingCategory, string SellID)
        {
            InitializeComponent();
            ParentWindow1 = SW;
            OperatingSellID = SellID;
            OperatingCategory = currentOperatingCategory;
        }

        /// <summary>
        /// 修改或查看现有的销售单。
        /// </summary>
        public FormInputSell(FormSell SW, string SellID)
        {
            InitializeComponent();
            ParentWindow1 = SW;
            OperatingSellID = SellID;
        }

        #endregion

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelSellID = new System.Windows.Forms.Label();
            this.textBoxSellID = new System.Windows.Forms.TextBox();
            this.checkBoxReturn = new System.Windows.Forms.CheckBox();
            this.labelSellDate = new System.Windows.Forms.Label();
            this.dateTimePickerSellDate = new System.Windows.Forms.DateTimePicker();
            this.labelCustomer = new System.Windows.Forms.Label();
            this.textBoxCustomer = new System.Windows.Forms.TextBox();
            this.labelStaff = new System.Windows.Forms.Label();
            this.textBoxStaff = new System.Windows.Forms.TextBox();
            this.labelAccount = new System.Windows.Forms.Label();
            this.textBoxAccount = new System.Windows.Forms.TextBox();
            this.labelMoney = new System.Windows.Forms.Label();
            this.textBoxMoney = new System.Windows.Forms.TextBox();
            this.labelGatherMoney = new System.Windows.Forms.Label();
            this.textBoxGatherMoney = new System.Windows.Forms.TextBox();
            this.labelMemo = new System.Windows.Forms.Label();
            this.textBoxMemo = new System.Windows.Forms.TextBox();
            this.labelMerchandise = new System.Windows.Forms.Label();
            this.textBoxMerchandise = new System.Windows.Forms.TextBox();
            this.buttonChooseMerchandise = new System.Windows.Forms.Button();
            this.labelWarehouse = new System.Windows.Forms.Label();
            this.comboBoxWarehouse = new System.Windows.Forms.ComboBox();
            this.labelQuantity = new System.Windows.Forms.Label();
            this.textBoxQuantity = new System.Windows.Forms.TextBox();
            this.labelPrice = new System.Windows.Forms.Label();
            this.textBoxPrice = new System.Windows.Forms.TextBox();
            this.labelLineMoney = new System.Windows.Forms.Label();
            this.textBoxLineMoney = new System.Windows.Forms.TextBox();
            this.buttonAddDetail = new System.Windows.Forms.Button();
            this.buttonDeleteDetail = new System.Windows.Forms.Button();
            this.dataGridViewDetail = new System.Windows.Forms.DataGridView();
            this.buttonDiscount = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.pictureBoxHelp = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).BeginInit();
            this.SuspendLayout();
            // 
            // labelSellID
            // 
            this.labelSellID.AutoSize = true;
            this.labelSellID.Location = new System.Drawing.Point(12, 15);
            this.labelSellID.Name = "labelSellID";
            this.labelSellID.Text = "销售单编号";
            // 
            // textBoxSellID
            // 
            this.textBoxSellID.Location = new System.Drawing.Point(85, 12);
            this.textBoxSellID.MaxLength = 20;
            this.textBoxSellID.Name = "textBoxSellID";
            this.textBoxSellID.Size = new System.Drawing.Size(180, 21);
            this.textBoxSellID.TabIndex = 0;
            this.textBoxSellID.Text = "自动生成销售单编号";
            this.textBoxSellID.Leave += new System.EventHandler(this.textBoxSellID_Leave);
            // 
            // checkBoxReturn
            // 
            this.checkBoxReturn.AutoSize = true;
            this.checkBoxReturn.Location = new System.Drawing.Point(280, 14);
            this.checkBoxReturn.Name = "checkBoxReturn";
            this.checkBoxReturn.Size = new System.Drawing.Size(66, 16);
            this.checkBoxReturn.TabIndex = 1;
            this.checkBoxReturn.Text = "退货(&R)";
            this.checkBoxReturn.UseVisualStyleBackColor = true;
            this.checkBoxReturn.Visible = false;
            // 
            // labelSellDate
            // 
            this.labelSellDate.AutoSize = true;
            this.labelSellDate.Location = new System.Drawing.Point(370, 15);
            this.labelSellDate.Name = "labelSellDate";
            this.labelSellDate.Text = "销售日期";
            // 
            // dateTimePickerSellDate
            // 
            this.dateTimePickerSellDate.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dateTimePickerSellDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerSellDate.Location = new System.Drawing.Point(440, 12);
            this.dateTimePickerSellDate.Name = "dateTimePickerSellDate";
            this.dateTimePickerSellDate.Size = new System.Drawing.Size(160, 21);
            this.dateTimePickerSellDate.TabIndex = 2;
            // 
            // labelCustomer
            // 
            this.labelCustomer.AutoSize = true;
            this.labelCustomer.Location = new System.Drawing.Point(12, 48);
            this.labelCustomer.Name = "labelCustomer";
            this.labelCustomer.Text = "客户";
            // 
            // textBoxCustomer
            // 
            this.textBoxCustomer.Location = new System.Drawing.Point(85, 45);
            this.textBoxCustomer.MaxLength = 100;
            this.textBoxCustomer.Name = "textBoxCustomer";
            this.textBoxCustomer.Size = new System.Drawing.Size(180, 21);
            this.textBoxCustomer.TabIndex = 3;
            // 
            // labelStaff
            // 
            this.labelStaff.AutoSize = true;
            this.labelStaff.Location = new System.Drawing.Point(280, 48);
            this.labelStaff.Name = "labelStaff";
            this.labelStaff.Text = "经手人";
            // 
            // textBoxStaff
            // 
            this.textBoxStaff.Location = new System.Drawing.Point(330, 45);
            this.textBoxStaff.MaxLength = 20;
            this.textBoxStaff.Name = "textBoxStaff";
            this.textBoxStaff.Size = new System.Drawing.Size(120, 21);
            this.textBoxStaff.TabIndex = 4;
            // 
            // labelAccount
            // 
            this.labelAccount.AutoSize = true;
            this.labelAccount.Location = new System.Drawing.Point(470, 48);
            this.labelAccount.Name = "labelAccount";
            this.labelAccount.Text = "收款账户";
            // 
            // textBoxAccount
            // 
            this.textBoxAccount.Location = new System.Drawing.Point(530, 45);
            this.textBoxAccount.MaxLength = 50;
            this.textBoxAccount.Name = "textBoxAccount";
            this.textBoxAccount.Size = new System.Drawing.Size(150, 21);
            this.textBoxAccount.TabIndex = 5;
            // 
            // labelMoney
            // 
            this.labelMoney.AutoSize = true;
            this.labelMoney.Location = new System.Drawing.Point(12, 81);
            this.labelMoney.Name = "labelMoney";
            this.labelMoney.Text = "总金额";
            // 
            // textBoxMoney
            // 
            this.textBoxMoney.Location = new System.Drawing.Point(85, 78);
            this.textBoxMoney.Name = "textBoxMoney";
            this.textBoxMoney.ReadOnly = true;
            this.textBoxMoney.Size = new System.Drawing.Size(120, 21);
            this.textBoxMoney.TabIndex = 6;
            this.textBoxMoney.TabStop = false;
            this.textBoxMoney.Text = "0.00";
            this.textBoxMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelGatherMoney
            // 
            this.labelGatherMoney.AutoSize = true;
            this.labelGatherMoney.Location = new System.Drawing.Point(220, 81);
            this.labelGatherMoney.Name = "labelGatherMoney";
            this.labelGatherMoney.Text = "收款金额";
            // 
            // textBoxGatherMoney
            // 
            this.textBoxGatherMoney.Location = new System.Drawing.Point(280, 78);
            this.textBoxGatherMoney.MaxLength = 21;
            this.textBoxGatherMoney.Name = "textBoxGatherMoney";
            this.textBoxGatherMoney.Size = new System.Drawing.Size(120, 21);
            this.textBoxGatherMoney.TabIndex = 7;
            this.textBoxGatherMoney.Text = "0.00";
            this.textBoxGatherMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelMemo
            // 
            this.labelMemo.AutoSize = true;
            this.labelMemo.Location = new System.Drawing.Point(420, 81);
            this.labelMemo.Name = "labelMemo";
            this.labelMemo.Text = "备注";
            // 
            // textBoxMemo
            // 
            this.textBoxMemo.Location = new System.Drawing.Point(460, 78);
            this.textBoxMemo.MaxLength = 200;
            this.textBoxMemo.Name = "textBoxMemo";
            this.textBoxMemo.Size = new System.Drawing.Size(288, 21);
            this.textBoxMemo.TabIndex = 8;
            // 
            // labelMerchandise
            // 
            this.labelMerchandise.AutoSize = true;
            this.labelMerchandise.Location = new System.Drawing.Point(12, 115);
            this.labelMerchandise.Name = "labelMerchandise";
            this.labelMerchandise.Text = "商品";
            // 
            // textBoxMerchandise
            // 
            this.textBoxMerchandise.Location = new System.Drawing.Point(46, 112);
            this.textBoxMerchandise.MaxLength = 200;
            this.textBoxMerchandise.Name = "textBoxMerchandise";
            this.textBoxMerchandise.Size = new System.Drawing.Size(170, 21);
            this.textBoxMerchandise.TabIndex = 9;
            this.textBoxMerchandise.Leave += new System.EventHandler(this.textBoxMerchandise_Leave);
            // 
            // buttonChooseMerchandise
            // 
            this.buttonChooseMerchandise.Location = new System.Drawing.Point(218, 111);
            this.buttonChooseMerchandise.Name = "buttonChooseMerchandise";
            this.buttonChooseMerchandise.Size = new System.Drawing.Size(28, 23);
            this.buttonChooseMerchandise.TabIndex = 10;
            this.buttonChooseMerchandise.Text = "...";
            this.buttonChooseMerchandise.Click += new System.EventHandler(this.buttonChooseMerchandise_Click);
            // 
            // labelWarehouse
            // 
            this.labelWarehouse.AutoSize = true;
            this.labelWarehouse.Location = new System.Drawing.Point(254, 115);
            this.labelWarehouse.Name = "labelWarehouse";
            this.labelWarehouse.Text = "仓库";
            // 
            // comboBoxWarehouse
            // 
            this.comboBoxWarehouse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWarehouse.Location = new System.Drawing.Point(288, 112);
            this.comboBoxWarehouse.Name = "comboBoxWarehouse";
            this.comboBoxWarehouse.Size = new System.Drawing.Size(120, 20);
            this.comboBoxWarehouse.TabIndex = 11;
            // 
            // labelQuantity
            // 
            this.labelQuantity.AutoSize = true;
            this.labelQuantity.Location = new System.Drawing.Point(416, 115);
            this.labelQuantity.Name = "labelQuantity";
            this.labelQuantity.Text = "数量";
            // 
            // textBoxQuantity
            // 
            this.textBoxQuantity.Location = new System.Drawing.Point(450, 112);
            this.textBoxQuantity.MaxLength = 21;
            this.textBoxQuantity.Name = "textBoxQuantity";
            this.textBoxQuantity.Size = new System.Drawing.Size(60, 21);
            this.textBoxQuantity.TabIndex = 12;
            this.textBoxQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxQuantity.TextChanged += new System.EventHandler(this.textBoxQuantityOrPrice_TextChanged);
            // 
            // labelPrice
            // 
            this.labelPrice.AutoSize = true;
            this.labelPrice.Location = new System.Drawing.Point(518, 115);
            this.labelPrice.Name = "labelPrice";
            this.labelPrice.Text = "单价";
            // 
            // textBoxPrice
            // 
            this.textBoxPrice.Location = new System.Drawing.Point(552, 112);
            this.textBoxPrice.MaxLength = 21;
            this.textBoxPrice.Name = "textBoxPrice";
            this.textBoxPrice.Size = new System.Drawing.Size(70, 21);
            this.textBoxPrice.TabIndex = 13;
            this.textBoxPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxPrice.TextChanged += new System.EventHandler(this.textBoxQuantityOrPrice_TextChanged);
            // 
            // labelLineMoney
            // 
            this.labelLineMoney.AutoSize = true;
            this.labelLineMoney.Location = new System.Drawing.Point(630, 115);
            this.labelLineMoney.Name = "labelLineMoney";
            this.labelLineMoney.Text = "金额";
            // 
            // textBoxLineMoney
            // 
            this.textBoxLineMoney.Location = new System.Drawing.Point(664, 112);
            this.textBoxLineMoney.Name = "textBoxLineMoney";
            this.textBoxLineMoney.ReadOnly = true;
            this.textBoxLineMoney.Size = new System.Drawing.Size(84, 21);
            this.textBoxLineMoney.TabStop = false;
            this.textBoxLineMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonAddDetail
            // 
            this.buttonAddDetail.Location = new System.Drawing.Point(12, 142);
            this.buttonAddDetail.Name = "buttonAddDetail";
            this.buttonAddDetail.Size = new System.Drawing.Size(110, 27);
            this.buttonAddDetail.TabIndex = 14;
            this.buttonAddDetail.Text = "添加商品(&A)";
            this.buttonAddDetail.Click += new System.EventHandler(this.buttonAddDetail_Click);
            // 
            // buttonDeleteDetail
            // 
            this.buttonDeleteDetail.Location = new System.Drawing.Point(128, 142);
            this.buttonDeleteDetail.Name = "buttonDeleteDetail";
            this.buttonDeleteDetail.Size = new System.Drawing.Size(110, 27);
            this.buttonDeleteDetail.TabIndex = 15;
            this.buttonDeleteDetail.Text = "删除商品(&D)";
            this.buttonDeleteDetail.Click += new System.EventHandler(this.buttonDeleteDetail_Click);
            // 
            // dataGridViewDetail
            // 
            this.dataGridViewDetail.AllowUserToAddRows = false;
            this.dataGridViewDetail.AllowUserToDeleteRows = false;
            this.dataGridViewDetail.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewDetail.Location = new System.Drawing.Point(12, 176);
            this.dataGridViewDetail.MultiSelect = false;
            this.dataGridViewDetail.Name = "dataGridViewDetail";
            this.dataGridViewDetail.ReadOnly = true;
            this.dataGridViewDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDetail.Size = new System.Drawing.Size(736, 236);
            this.dataGridViewDetail.TabIndex = 16;
            // 
            // buttonDiscount
            // 
            this.buttonDiscount.Location = new System.Drawing.Point(12, 425);
            this.buttonDiscount.Name = "buttonDiscount";
            this.buttonDiscount.Size = new System.Drawing.Size(110, 27);
            this.buttonDiscount.TabIndex = 17;
            this.buttonDiscount.Text = "整单打折(&T)";
            this.buttonDiscount.Click += new System.EventHandler(this.buttonDiscount_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(518, 425);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(110, 27);
            this.buttonSave.TabIndex = 18;
            this.buttonSave.Text = "保存(&S)";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(638, 425);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(110, 27);
            this.buttonCancel.TabIndex = 19;
            this.buttonCancel.Text = "取消(&C)";
            // 
            // pictureBoxHelp
            // 
            this.pictureBoxHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxHelp.Location = new System.Drawing.Point(724, 10);
            this.pictureBoxHelp.Name = "pictureBoxHelp";
            this.pictureBoxHelp.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxHelp.TabIndex = 20;
            this.pictureBoxHelp.TabStop = false;
            this.pictureBoxHelp.Click += new System.EventHandler(this.pictureBoxHelp_Click);
            // 
            // FormInputSell
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(760, 464);
            this.Controls.Add(this.labelSellID);
            this.Controls.Add(this.textBoxSellID);
            this.Controls.Add(this.checkBoxReturn);
            this.Controls.Add(this.labelSellDate);
            this.Controls.Add(this.dateTimePickerSellDate);
            this.Controls.Add(this.labelCustomer);
            this.Controls.Add(this.textBoxCustomer);
            this.Controls.Add(this.labelStaff);
            this.Controls.Add(this.textBoxStaff);
            this.Controls.Add(this.labelAccount);
            this.Controls.Add(this.textBoxAccount);
            this.Controls.Add(this.labelMoney);
            this.Controls.Add(this.textBoxMoney);
            this.Controls.Add(this.labelGatherMoney);
            this.Controls.Add(this.textBoxGatherMoney);
            this.Controls.Add(this.labelMemo);
            this.Controls.Add(this.textBoxMemo);
            this.Controls.Add(this.labelMerchandise);
            this.Controls.Add(this.textBoxMerchandise);
            this.Controls.Add(this.buttonChooseMerchandise);
            this.Controls.Add(this.labelWarehouse);
            this.Controls.Add(this.comboBoxWarehouse);
            this.Controls.Add(this.labelQuantity);
            this.Controls.Add(this.textBoxQuantity);
            this.Controls.Add(this.labelPrice);
            this.Controls.Add(this.textBoxPrice);
            this.Controls.Add(this.labelLineMoney);
            this.Controls.Add(this.textBoxLineMoney);
            this.Controls.Add(this.buttonAddDetail);
            this.Controls.Add(this.buttonDeleteDetail);
            this.Controls.Add(this.dataGridViewDetail);
            this.Controls.Add(this.buttonDiscount);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.pictureBoxHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInputSell";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "销售单";
            this.Load += new System.EventHandler(this.FormInputSell_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormInputSell_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelSellID;
        private System.Windows.Forms.TextBox textBoxSellID;
        private System.Windows.Forms.CheckBox checkBoxReturn;
        private System.Windows.Forms.Label labelSellDate;
        private System.Windows.Forms.DateTimePicker dateTimePickerSellDate;
        private System.Windows.Forms.Label labelCustomer;
        private System.Windows.Forms.TextBox textBoxCustomer;
        private System.Windows.Forms.Label labelStaff;
        private System.Windows.Forms.TextBox textBoxStaff;
        private System.Windows.Forms.Label labelAccount;
        private System.Windows.Forms.TextBox textBoxAccount;
        private System.Windows.Forms.Label labelMoney;
        private System.Windows.Forms.TextBox textBoxMoney;
        private System.Windows.Forms.Label labelGatherMoney;
        private System.Windows.Forms.TextBox textBoxGatherMoney;
        private System.Windows.Forms.Label labelMemo;
        private System.Windows.Forms.TextBox textBoxMemo;
        private System.Windows.Forms.Label labelMerchandise;
        private System.Windows.Forms.TextBox textBoxMerchandise;
        private System.Windows.Forms.Button buttonChooseMerchandise;
        private System.Windows.Forms.Label labelWarehouse;
        private System.Windows.Forms.ComboBox comboBoxWarehouse;
        private System.Windows.Forms.Label labelQuantity;
        private System.Windows.Forms.TextBox textBoxQuantity;
        private System.Windows.Forms.Label labelPrice;
        private System.Windows.Forms.TextBox textBoxPrice;
        private System.Windows.Forms.Label labelLineMoney;
        private System.Windows.Forms.TextBox textBoxLineMoney;
        private System.Windows.Forms.Button buttonAddDetail;
        private System.Windows.Forms.Button buttonDeleteDetail;
        private System.Windows.Forms.DataGridView dataGridViewDetail;
        private System.Windows.Forms.Button buttonDiscount;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.PictureBox pictureBoxHelp;
    }
}
