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
        /// 新增销售单或退货单。表头、商品列表和各按钮由 issue 7 完成。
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
            this.textBoxSellID = new System.Windows.Forms.TextBox();
            this.checkBoxReturn = new System.Windows.Forms.CheckBox();
            this.textBoxMoney = new System.Windows.Forms.TextBox();
            this.textBoxGatherMoney = new System.Windows.Forms.TextBox();
            this.pictureBoxHelp = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxSellID
            // 
            this.textBoxSellID.Location = new System.Drawing.Point(12, 12);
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
            this.checkBoxReturn.Location = new System.Drawing.Point(210, 14);
            this.checkBoxReturn.Name = "checkBoxReturn";
            this.checkBoxReturn.Size = new System.Drawing.Size(66, 16);
            this.checkBoxReturn.TabIndex = 1;
            this.checkBoxReturn.Text = "退货(&R)";
            this.checkBoxReturn.UseVisualStyleBackColor = true;
            this.checkBoxReturn.Visible = false;
            // 
            // textBoxMoney
            // 
            this.textBoxMoney.Location = new System.Drawing.Point(12, 45);
            this.textBoxMoney.Name = "textBoxMoney";
            this.textBoxMoney.ReadOnly = true;
            this.textBoxMoney.Size = new System.Drawing.Size(120, 21);
            this.textBoxMoney.TabIndex = 2;
            this.textBoxMoney.TabStop = false;
            this.textBoxMoney.Text = "0.00";
            this.textBoxMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxGatherMoney
            // 
            this.textBoxGatherMoney.Location = new System.Drawing.Point(150, 45);
            this.textBoxGatherMoney.MaxLength = 21;
            this.textBoxGatherMoney.Name = "textBoxGatherMoney";
            this.textBoxGatherMoney.Size = new System.Drawing.Size(120, 21);
            this.textBoxGatherMoney.TabIndex = 3;
            this.textBoxGatherMoney.Text = "0.00";
            this.textBoxGatherMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pictureBoxHelp
            // 
            this.pictureBoxHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxHelp.Location = new System.Drawing.Point(290, 12);
            this.pictureBoxHelp.Name = "pictureBoxHelp";
            this.pictureBoxHelp.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxHelp.TabIndex = 4;
            this.pictureBoxHelp.TabStop = false;
            this.pictureBoxHelp.Click += new System.EventHandler(this.pictureBoxHelp_Click);
            // 
            // FormInputSell
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 80);
            this.Controls.Add(this.textBoxSellID);
            this.Controls.Add(this.checkBoxReturn);
            this.Controls.Add(this.textBoxMoney);
            this.Controls.Add(this.textBoxGatherMoney);
            this.Controls.Add(this.pictureBoxHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInputSell";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "销售单";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxSellID;
        private System.Windows.Forms.CheckBox checkBoxReturn;
        private System.Windows.Forms.TextBox textBoxMoney;
        private System.Windows.Forms.TextBox textBoxGatherMoney;
        private System.Windows.Forms.PictureBox pictureBoxHelp;
    }
}
