namespace WindowsApplicationMain.库存预警
{
    partial class Form商品调价详情
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form商品调价详情));
            this.panel顶部 = new System.Windows.Forms.Panel();
            this.label标题 = new System.Windows.Forms.Label();
            this.panel底部 = new System.Windows.Forms.Panel();
            this.button保存 = new System.Windows.Forms.Button();
            this.button取消 = new System.Windows.Forms.Button();
            this.buttonManagementStaff = new System.Windows.Forms.Button();
            this.buttonCheckStockIDDup = new System.Windows.Forms.Button();
            this.dateTimePickerModifyDate = new System.Windows.Forms.DateTimePicker();
            this.labelStockID = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labelStockDate = new System.Windows.Forms.Label();
            this.comboBoxStaff = new System.Windows.Forms.ComboBox();
            this.textBoxModifyID = new System.Windows.Forms.TextBox();
            this.buttonAddMerchandiseInfo = new System.Windows.Forms.Button();
            this.textBoxShortName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonSelectMerchandise = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxOldPrice = new System.Windows.Forms.TextBox();
            this.labelPrice = new System.Windows.Forms.Label();
            this.textBoxNewPrice = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxMemo = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel顶部.SuspendLayout();
            this.panel底部.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel顶部
            // 
            this.panel顶部.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.panel顶部.Controls.Add(this.label标题);
            this.panel顶部.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel顶部.Location = new System.Drawing.Point(0, 0);
            this.panel顶部.Name = "panel顶部";
            this.panel顶部.Size = new System.Drawing.Size(480, 58);
            this.panel顶部.TabIndex = 56;
            // 
            // label标题
            // 
            this.label标题.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label标题.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label标题.Location = new System.Drawing.Point(0, 0);
            this.label标题.Name = "label标题";
            this.label标题.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.label标题.Size = new System.Drawing.Size(480, 58);
            this.label标题.TabIndex = 1;
            this.label标题.Text = "请输入商品调价信息";
            this.label标题.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel底部
            // 
            this.panel底部.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.panel底部.Controls.Add(this.button保存);
            this.panel底部.Controls.Add(this.button取消);
            this.panel底部.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel底部.Location = new System.Drawing.Point(0, 381);
            this.panel底部.Name = "panel底部";
            this.panel底部.Size = new System.Drawing.Size(480, 55);
            this.panel底部.TabIndex = 10;
            // 
            // button保存
            // 
            this.button保存.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button保存.AutoSize = true;
            this.button保存.Location = new System.Drawing.Point(256, 13);
            this.button保存.Name = "button保存";
            this.button保存.Size = new System.Drawing.Size(103, 30);
            this.button保存.TabIndex = 0;
            this.button保存.Text = "保存";
            this.button保存.UseVisualStyleBackColor = true;
            this.button保存.Click += new System.EventHandler(this.button保存_Click);
            // 
            // button取消
            // 
            this.button取消.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button取消.AutoSize = true;
            this.button取消.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button取消.Location = new System.Drawing.Point(365, 13);
            this.button取消.Name = "button取消";
            this.button取消.Size = new System.Drawing.Size(103, 30);
            this.button取消.TabIndex = 1;
            this.button取消.Text = "取消";
            this.button取消.UseVisualStyleBackColor = true;
            this.button取消.Click += new System.EventHandler(this.button取消_Click);
            // 
            // buttonManagementStaff
            // 
            this.buttonManagementStaff.Font = new System.Drawing.Font("宋体", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonManagementStaff.Location = new System.Drawing.Point(439, 110);
            this.buttonManagementStaff.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonManagementStaff.Name = "buttonManagementStaff";
            this.buttonManagementStaff.Size = new System.Drawing.Size(28, 28);
            this.buttonManagementStaff.TabIndex = 4;
            this.buttonManagementStaff.Text = "...";
            this.buttonManagementStaff.Click += new System.EventHandler(this.buttonManagementStaff_Click);
            // 
            // buttonCheckStockIDDup
            // 
            this.buttonCheckStockIDDup.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCheckStockIDDup.ForeColor = System.Drawing.Color.Blue;
            this.buttonCheckStockIDDup.Location = new System.Drawing.Point(257, 75);
            this.buttonCheckStockIDDup.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonCheckStockIDDup.Name = "buttonCheckStockIDDup";
            this.buttonCheckStockIDDup.Size = new System.Drawing.Size(155, 28);
            this.buttonCheckStockIDDup.TabIndex = 1;
            this.buttonCheckStockIDDup.Text = "检查编号是否重复&V";
            this.buttonCheckStockIDDup.UseVisualStyleBackColor = true;
            this.buttonCheckStockIDDup.Click += new System.EventHandler(this.buttonCheckModifyIDDup_Click);
            // 
            // dateTimePickerModifyDate
            // 
            this.dateTimePickerModifyDate.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dateTimePickerModifyDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerModifyDate.Location = new System.Drawing.Point(96, 111);
            this.dateTimePickerModifyDate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dateTimePickerModifyDate.Name = "dateTimePickerModifyDate";
            this.dateTimePickerModifyDate.Size = new System.Drawing.Size(153, 26);
            this.dateTimePickerModifyDate.TabIndex = 2;
            this.dateTimePickerModifyDate.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // labelStockID
            // 
            this.labelStockID.AutoSize = true;
            this.labelStockID.Location = new System.Drawing.Point(9, 78);
            this.labelStockID.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelStockID.Name = "labelStockID";
            this.labelStockID.Size = new System.Drawing.Size(79, 20);
            this.labelStockID.TabIndex = 81;
            this.labelStockID.Text = "调价单编号";
            this.labelStockID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(257, 114);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(51, 20);
            this.label6.TabIndex = 83;
            this.label6.Text = "调价人";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelStockDate
            // 
            this.labelStockDate.AutoSize = true;
            this.labelStockDate.Location = new System.Drawing.Point(23, 114);
            this.labelStockDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelStockDate.Name = "labelStockDate";
            this.labelStockDate.Size = new System.Drawing.Size(65, 20);
            this.labelStockDate.TabIndex = 82;
            this.labelStockDate.Text = "调价日期";
            this.labelStockDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBoxStaff
            // 
            this.comboBoxStaff.FormattingEnabled = true;
            this.comboBoxStaff.Location = new System.Drawing.Point(316, 110);
            this.comboBoxStaff.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxStaff.Name = "comboBoxStaff";
            this.comboBoxStaff.Size = new System.Drawing.Size(115, 28);
            this.comboBoxStaff.TabIndex = 3;
            this.comboBoxStaff.SelectedIndexChanged += new System.EventHandler(this.ValueChanged);
            // 
            // textBoxModifyID
            // 
            this.textBoxModifyID.Location = new System.Drawing.Point(96, 75);
            this.textBoxModifyID.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxModifyID.Name = "textBoxModifyID";
            this.textBoxModifyID.Size = new System.Drawing.Size(153, 26);
            this.textBoxModifyID.TabIndex = 0;
            this.textBoxModifyID.Text = "自动生成调价单编号";
            this.textBoxModifyID.TextChanged += new System.EventHandler(this.textBoxModifyID_TextChanged);
            this.textBoxModifyID.Leave += new System.EventHandler(this.textBoxModifyID_Leave);
            // 
            // buttonAddMerchandiseInfo
            // 
            this.buttonAddMerchandiseInfo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonAddMerchandiseInfo.Location = new System.Drawing.Point(439, 186);
            this.buttonAddMerchandiseInfo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonAddMerchandiseInfo.Name = "buttonAddMerchandiseInfo";
            this.buttonAddMerchandiseInfo.Size = new System.Drawing.Size(28, 28);
            this.buttonAddMerchandiseInfo.TabIndex = 7;
            this.buttonAddMerchandiseInfo.Text = "+";
            this.buttonAddMerchandiseInfo.Click += new System.EventHandler(this.buttonAddMerchandiseInfo_Click);
            // 
            // textBoxShortName
            // 
            this.textBoxShortName.Location = new System.Drawing.Point(96, 147);
            this.textBoxShortName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxShortName.Multiline = true;
            this.textBoxShortName.Name = "textBoxShortName";
            this.textBoxShortName.Size = new System.Drawing.Size(335, 67);
            this.textBoxShortName.TabIndex = 5;
            this.textBoxShortName.TextChanged += new System.EventHandler(this.textBoxShortName_TextChanged);
            this.textBoxShortName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxShortName_KeyPress);
            this.textBoxShortName.Leave += new System.EventHandler(this.textBoxShortName_Leave);
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label1.Location = new System.Drawing.Point(92, 219);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(375, 49);
            this.label1.TabIndex = 92;
            this.label1.Text = "您可以在这里输入商品编号、名称，也可以在这里输入商品的条形码、店内码或助记码等编码";
            // 
            // buttonSelectMerchandise
            // 
            this.buttonSelectMerchandise.Font = new System.Drawing.Font("宋体", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonSelectMerchandise.Location = new System.Drawing.Point(439, 148);
            this.buttonSelectMerchandise.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonSelectMerchandise.Name = "buttonSelectMerchandise";
            this.buttonSelectMerchandise.Size = new System.Drawing.Size(28, 28);
            this.buttonSelectMerchandise.TabIndex = 6;
            this.buttonSelectMerchandise.Text = "...";
            this.buttonSelectMerchandise.Click += new System.EventHandler(this.buttonSelectMerchandise_Click);
            this.buttonSelectMerchandise.Leave += new System.EventHandler(this.buttonSelectMerchandise_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 147);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 20);
            this.label2.TabIndex = 93;
            this.label2.Text = "调价商品";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxOldPrice
            // 
            this.textBoxOldPrice.Location = new System.Drawing.Point(96, 273);
            this.textBoxOldPrice.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxOldPrice.Name = "textBoxOldPrice";
            this.textBoxOldPrice.ReadOnly = true;
            this.textBoxOldPrice.Size = new System.Drawing.Size(136, 26);
            this.textBoxOldPrice.TabIndex = 8;
            this.textBoxOldPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelPrice
            // 
            this.labelPrice.AutoSize = true;
            this.labelPrice.Location = new System.Drawing.Point(23, 276);
            this.labelPrice.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelPrice.Name = "labelPrice";
            this.labelPrice.Size = new System.Drawing.Size(65, 20);
            this.labelPrice.TabIndex = 94;
            this.labelPrice.Text = "原零售价";
            this.labelPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxNewPrice
            // 
            this.textBoxNewPrice.Location = new System.Drawing.Point(313, 273);
            this.textBoxNewPrice.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxNewPrice.Name = "textBoxNewPrice";
            this.textBoxNewPrice.Size = new System.Drawing.Size(136, 26);
            this.textBoxNewPrice.TabIndex = 9;
            this.textBoxNewPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxNewPrice.TextChanged += new System.EventHandler(this.ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(240, 276);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 20);
            this.label3.TabIndex = 96;
            this.label3.Text = "新零售价";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxMemo
            // 
            this.textBoxMemo.Location = new System.Drawing.Point(96, 309);
            this.textBoxMemo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxMemo.Multiline = true;
            this.textBoxMemo.Name = "textBoxMemo";
            this.textBoxMemo.Size = new System.Drawing.Size(335, 67);
            this.textBoxMemo.TabIndex = 10;
            this.textBoxMemo.TextChanged += new System.EventHandler(this.ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(23, 309);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 20);
            this.label4.TabIndex = 98;
            this.label4.Text = "备注";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Form商品调价详情
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 436);
            this.Controls.Add(this.textBoxMemo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxNewPrice);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxOldPrice);
            this.Controls.Add(this.labelPrice);
            this.Controls.Add(this.buttonAddMerchandiseInfo);
            this.Controls.Add(this.textBoxShortName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonSelectMerchandise);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonManagementStaff);
            this.Controls.Add(this.buttonCheckStockIDDup);
            this.Controls.Add(this.dateTimePickerModifyDate);
            this.Controls.Add(this.labelStockID);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.labelStockDate);
            this.Controls.Add(this.comboBoxStaff);
            this.Controls.Add(this.textBoxModifyID);
            this.Controls.Add(this.panel底部);
            this.Controls.Add(this.panel顶部);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form商品调价详情";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "输入商品调价信息";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form商品调价详情_FormClosing);
            this.Load += new System.EventHandler(this.Form商品调价详情_Load);
            this.Shown += new System.EventHandler(this.Form商品调价详情_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form商品调价详情_KeyDown);
            this.panel顶部.ResumeLayout(false);
            this.panel底部.ResumeLayout(false);
            this.panel底部.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panel顶部;
        private System.Windows.Forms.Label label标题;
        private System.Windows.Forms.Panel panel底部;
        private System.Windows.Forms.Button button保存;
        private System.Windows.Forms.Button button取消;
        private System.Windows.Forms.Button buttonManagementStaff;
        private System.Windows.Forms.Button buttonCheckStockIDDup;
        private System.Windows.Forms.DateTimePicker dateTimePickerModifyDate;
        private System.Windows.Forms.Label labelStockID;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelStockDate;
        private System.Windows.Forms.ComboBox comboBoxStaff;
        private System.Windows.Forms.TextBox textBoxModifyID;
        private System.Windows.Forms.Button buttonAddMerchandiseInfo;
        private System.Windows.Forms.TextBox textBoxShortName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonSelectMerchandise;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxOldPrice;
        private System.Windows.Forms.Label labelPrice;
        private System.Windows.Forms.TextBox textBoxNewPrice;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxMemo;
        private System.Windows.Forms.Label label4;
    }
}
