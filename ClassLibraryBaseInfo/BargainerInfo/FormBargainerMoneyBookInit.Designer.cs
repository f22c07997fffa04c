namespace ClassLibraryBaseInfo.BargainerInfo
{
    partial class FormBargainerMoneyBookInit
    {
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBargainerMoneyBookInit));
            this.labelBargainerName = new System.Windows.Forms.Label();
            this.buttonManagementBargainer = new System.Windows.Forms.Button();
            this.comboBoxBargainer = new System.Windows.Forms.ComboBox();
            this.textBoxMoney = new System.Windows.Forms.TextBox();
            this.buttonSaveNew = new System.Windows.Forms.Button();
            this.buttonSaveClose = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonCal = new System.Windows.Forms.Button();
            this.labelMoneyName = new System.Windows.Forms.Label();
            this.labelTip = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelBargainerName
            // 
            this.labelBargainerName.Location = new System.Drawing.Point(4, 25);
            this.labelBargainerName.Name = "labelBargainerName";
            this.labelBargainerName.Size = new System.Drawing.Size(121, 21);
            this.labelBargainerName.TabIndex = 0;
            this.labelBargainerName.Text = "往来单位";
            this.labelBargainerName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonManagementBargainer
            // 
            this.buttonManagementBargainer.Font = new System.Drawing.Font("宋体", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonManagementBargainer.Location = new System.Drawing.Point(279, 25);
            this.buttonManagementBargainer.Name = "buttonManagementBargainer";
            this.buttonManagementBargainer.Size = new System.Drawing.Size(21, 20);
            this.buttonManagementBargainer.TabIndex = 20;
            this.buttonManagementBargainer.Text = "...";
            this.buttonManagementBargainer.Click += new System.EventHandler(this.buttonManagementBargainer_Click);
            // 
            // comboBoxBargainer
            // 
            this.comboBoxBargainer.FormattingEnabled = true;
            this.comboBoxBargainer.Location = new System.Drawing.Point(131, 25);
            this.comboBoxBargainer.Name = "comboBoxBargainer";
            this.comboBoxBargainer.Size = new System.Drawing.Size(144, 20);
            this.comboBoxBargainer.TabIndex = 10;
            this.comboBoxBargainer.Leave += new System.EventHandler(this.comboBoxBargainer_Leave);
            this.comboBoxBargainer.SelectedIndexChanged += new System.EventHandler(this.comboBoxBargainer_SelectedIndexChanged);
            this.comboBoxBargainer.TextChanged += new System.EventHandler(this.comboBoxBargainer_TextChanged);
            this.comboBoxBargainer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxBargainer_KeyDown);
            // 
            // textBoxMoney
            // 
            this.textBoxMoney.Location = new System.Drawing.Point(131, 57);
            this.textBoxMoney.Name = "textBoxMoney";
            this.textBoxMoney.Size = new System.Drawing.Size(144, 21);
            this.textBoxMoney.TabIndex = 30;
            this.textBoxMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxMoney.TextChanged += new System.EventHandler(this.textBoxMoney_TextChanged);
            // 
            // buttonSaveNew
            // 
            this.buttonSaveNew.Location = new System.Drawing.Point(34, 197);
            this.buttonSaveNew.Name = "buttonSaveNew";
            this.buttonSaveNew.Size = new System.Drawing.Size(77, 23);
            this.buttonSaveNew.TabIndex = 50;
            this.buttonSaveNew.Text = "保存并新增";
            this.buttonSaveNew.UseVisualStyleBackColor = true;
            this.buttonSaveNew.Click += new System.EventHandler(this.buttonSaveNew_Click);
            // 
            // buttonSaveClose
            // 
            this.buttonSaveClose.Location = new System.Drawing.Point(116, 197);
            this.buttonSaveClose.Name = "buttonSaveClose";
            this.buttonSaveClose.Size = new System.Drawing.Size(77, 23);
            this.buttonSaveClose.TabIndex = 60;
            this.buttonSaveClose.Text = "保存并退出";
            this.buttonSaveClose.UseVisualStyleBackColor = true;
            this.buttonSaveClose.Click += new System.EventHandler(this.buttonSaveClose_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(198, 197);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(77, 23);
            this.buttonClose.TabIndex = 70;
            this.buttonClose.Text = "关闭";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonCal
            // 
            this.buttonCal.Font = new System.Drawing.Font("宋体", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonCal.Location = new System.Drawing.Point(279, 57);
            this.buttonCal.Name = "buttonCal";
            this.buttonCal.Size = new System.Drawing.Size(21, 20);
            this.buttonCal.TabIndex = 40;
            this.buttonCal.Text = "...";
            this.buttonCal.Click += new System.EventHandler(this.buttonCal_Click);
            // 
            // labelMoneyName
            // 
            this.labelMoneyName.Location = new System.Drawing.Point(4, 57);
            this.labelMoneyName.Name = "labelMoneyName";
            this.labelMoneyName.Size = new System.Drawing.Size(121, 21);
            this.labelMoneyName.TabIndex = 21;
            this.labelMoneyName.Text = "往来账款";
            this.labelMoneyName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTip
            // 
            this.labelTip.Location = new System.Drawing.Point(44, 91);
            this.labelTip.Name = "labelTip";
            this.labelTip.Size = new System.Drawing.Size(231, 100);
            this.labelTip.TabIndex = 22;
            // 
            // FormBargainerMoneyBookInit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(312, 239);
            this.Controls.Add(this.labelTip);
            this.Controls.Add(this.labelMoneyName);
            this.Controls.Add(this.buttonCal);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonSaveClose);
            this.Controls.Add(this.buttonSaveNew);
            this.Controls.Add(this.textBoxMoney);
            this.Controls.Add(this.buttonManagementBargainer);
            this.Controls.Add(this.comboBoxBargainer);
            this.Controls.Add(this.labelBargainerName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBargainerMoneyBookInit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "往来单位账目初始化";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FormBargainerMoneyBookInit_HelpButtonClicked);
            this.Activated += new System.EventHandler(this.FormBargainerMoneyBookInit_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormBargainerMoneyBookInit_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormBargainerMoneyBookInit_KeyDown);
            this.Load += new System.EventHandler(this.FormBargainerMoneyBookInit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelBargainerName;
        private System.Windows.Forms.Button buttonManagementBargainer;
        private System.Windows.Forms.ComboBox comboBoxBargainer;
        private System.Windows.Forms.TextBox textBoxMoney;
        private System.Windows.Forms.Button buttonSaveNew;
        private System.Windows.Forms.Button buttonSaveClose;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonCal;
        private System.Windows.Forms.Label labelMoneyName;
        private System.Windows.Forms.Label labelTip;
    }
}
