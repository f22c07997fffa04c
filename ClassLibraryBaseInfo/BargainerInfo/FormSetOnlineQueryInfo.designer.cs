namespace ClassLibraryBaseInfo.BargainerInfo
{
    partial class FormSetOnlineQueryInfo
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetOnlineQueryInfo));
            this.groupBoxOnlineInfo = new System.Windows.Forms.GroupBox();
            this.rbtnNotShowNum = new System.Windows.Forms.RadioButton();
            this.rbtnShowNum = new System.Windows.Forms.RadioButton();
            this.checkBoxAllowQueryStorage = new System.Windows.Forms.CheckBox();
            this.checkBoxAllowQuertPrice = new System.Windows.Forms.CheckBox();
            this.textBoxOnlineRepeatePwd = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxOnlinePwd = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.rbtnSetUnset = new System.Windows.Forms.RadioButton();
            this.rbtnSetAll = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxSetAllOrUnset = new System.Windows.Forms.GroupBox();
            this.groupBoxSetUseOrNot = new System.Windows.Forms.GroupBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.rbtnAllow = new System.Windows.Forms.RadioButton();
            this.rbtnForbid = new System.Windows.Forms.RadioButton();
            this.groupBoxOnlineInfo.SuspendLayout();
            this.groupBoxSetAllOrUnset.SuspendLayout();
            this.groupBoxSetUseOrNot.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxOnlineInfo
            // 
            this.groupBoxOnlineInfo.Controls.Add(this.rbtnNotShowNum);
            this.groupBoxOnlineInfo.Controls.Add(this.rbtnShowNum);
            this.groupBoxOnlineInfo.Controls.Add(this.checkBoxAllowQueryStorage);
            this.groupBoxOnlineInfo.Controls.Add(this.checkBoxAllowQuertPrice);
            this.groupBoxOnlineInfo.Controls.Add(this.textBoxOnlineRepeatePwd);
            this.groupBoxOnlineInfo.Controls.Add(this.label6);
            this.groupBoxOnlineInfo.Controls.Add(this.textBoxOnlinePwd);
            this.groupBoxOnlineInfo.Controls.Add(this.label5);
            this.groupBoxOnlineInfo.Location = new System.Drawing.Point(8, 203);
            this.groupBoxOnlineInfo.Name = "groupBoxOnlineInfo";
            this.groupBoxOnlineInfo.Size = new System.Drawing.Size(411, 124);
            this.groupBoxOnlineInfo.TabIndex = 3;
            this.groupBoxOnlineInfo.TabStop = false;
            this.groupBoxOnlineInfo.Text = "在线功能必填信息（鼠标移到此处查看说明）";
            // 
            // rbtnNotShowNum
            // 
            this.rbtnNotShowNum.Location = new System.Drawing.Point(144, 95);
            this.rbtnNotShowNum.Name = "rbtnNotShowNum";
            this.rbtnNotShowNum.Size = new System.Drawing.Size(200, 19);
            this.rbtnNotShowNum.TabIndex = 7;
            this.rbtnNotShowNum.TabStop = true;
            this.rbtnNotShowNum.Text = "不显示数量（显示有货/缺货）";
            this.rbtnNotShowNum.UseVisualStyleBackColor = true;
            // 
            // rbtnShowNum
            // 
            this.rbtnShowNum.Location = new System.Drawing.Point(34, 95);
            this.rbtnShowNum.Name = "rbtnShowNum";
            this.rbtnShowNum.Size = new System.Drawing.Size(104, 19);
            this.rbtnShowNum.TabIndex = 6;
            this.rbtnShowNum.TabStop = true;
            this.rbtnShowNum.Text = "显示库存数量";
            this.rbtnShowNum.UseVisualStyleBackColor = true;
            // 
            // checkBoxAllowQueryStorage
            // 
            this.checkBoxAllowQueryStorage.Location = new System.Drawing.Point(16, 72);
            this.checkBoxAllowQueryStorage.Name = "checkBoxAllowQueryStorage";
            this.checkBoxAllowQueryStorage.Size = new System.Drawing.Size(384, 20);
            this.checkBoxAllowQueryStorage.TabIndex = 5;
            this.checkBoxAllowQueryStorage.Text = "允许查看商品库存（不选此项该往来单位不能查看我的库存）";
            this.checkBoxAllowQueryStorage.UseVisualStyleBackColor = true;
            this.checkBoxAllowQueryStorage.CheckedChanged += new System.EventHandler(this.checkBoxAllowQueryStorage_CheckedChanged);
            // 
            // checkBoxAllowQuertPrice
            // 
            this.checkBoxAllowQuertPrice.Location = new System.Drawing.Point(16, 46);
            this.checkBoxAllowQuertPrice.Name = "checkBoxAllowQuertPrice";
            this.checkBoxAllowQuertPrice.Size = new System.Drawing.Size(384, 20);
            this.checkBoxAllowQuertPrice.TabIndex = 4;
            this.checkBoxAllowQuertPrice.Text = "允许查看商品零售价（不选此项该往来单位不能查看我的零售价格）";
            this.checkBoxAllowQuertPrice.UseVisualStyleBackColor = true;
            // 
            // textBoxOnlineRepeatePwd
            // 
            this.textBoxOnlineRepeatePwd.Location = new System.Drawing.Point(278, 20);
            this.textBoxOnlineRepeatePwd.Name = "textBoxOnlineRepeatePwd";
            this.textBoxOnlineRepeatePwd.PasswordChar = '*';
            this.textBoxOnlineRepeatePwd.Size = new System.Drawing.Size(113, 21);
            this.textBoxOnlineRepeatePwd.TabIndex = 3;
            this.textBoxOnlineRepeatePwd.UseSystemPasswordChar = true;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(206, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 23);
            this.label6.TabIndex = 2;
            this.label6.Text = "确认密码";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxOnlinePwd
            // 
            this.textBoxOnlinePwd.Location = new System.Drawing.Point(81, 20);
            this.textBoxOnlinePwd.Name = "textBoxOnlinePwd";
            this.textBoxOnlinePwd.PasswordChar = '*';
            this.textBoxOnlinePwd.Size = new System.Drawing.Size(115, 21);
            this.textBoxOnlinePwd.TabIndex = 1;
            this.textBoxOnlinePwd.UseSystemPasswordChar = true;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(13, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 23);
            this.label5.TabIndex = 0;
            this.label5.Text = "登录密码";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeader
            // 
            this.lblHeader.Location = new System.Drawing.Point(107, 6);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(200, 20);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "往来单位在线查询信息设置";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(223, 385);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消&C";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(100, 385);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(98, 23);
            this.btnSubmit.TabIndex = 5;
            this.btnSubmit.Text = "保存并退出&S";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // rbtnSetUnset
            // 
            this.rbtnSetUnset.Location = new System.Drawing.Point(13, 19);
            this.rbtnSetUnset.Name = "rbtnSetUnset";
            this.rbtnSetUnset.Size = new System.Drawing.Size(386, 19);
            this.rbtnSetUnset.TabIndex = 0;
            this.rbtnSetUnset.TabStop = true;
            this.rbtnSetUnset.Text = "只设置未设置在线查询信息的往来单位";
            this.rbtnSetUnset.UseVisualStyleBackColor = true;
            // 
            // rbtnSetAll
            // 
            this.rbtnSetAll.ForeColor = System.Drawing.Color.Red;
            this.rbtnSetAll.Location = new System.Drawing.Point(13, 44);
            this.rbtnSetAll.Name = "rbtnSetAll";
            this.rbtnSetAll.Size = new System.Drawing.Size(386, 19);
            this.rbtnSetAll.TabIndex = 1;
            this.rbtnSetAll.TabStop = true;
            this.rbtnSetAll.Text = "设置所有往来单位的在线查询信息（已经设置过的将会被覆盖）";
            this.rbtnSetAll.UseVisualStyleBackColor = true;
            this.rbtnSetAll.CheckedChanged += new System.EventHandler(this.rbtnSetAll_CheckedChanged);
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(22, 333);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(398, 42);
            this.label1.TabIndex = 4;
            this.label1.Text = "注意事项：该功能将会批量设置往来单位在线查询信息，并且这些信息直接控制被设置的往来单位是不是能使用在线功能，要同时控制我的往来单位和会员是否能使用在线功能，请在系" +
                "统设置-设置系统参数里面设置。";
            // 
            // groupBoxSetAllOrUnset
            // 
            this.groupBoxSetAllOrUnset.Controls.Add(this.rbtnSetAll);
            this.groupBoxSetAllOrUnset.Controls.Add(this.rbtnSetUnset);
            this.groupBoxSetAllOrUnset.Location = new System.Drawing.Point(8, 117);
            this.groupBoxSetAllOrUnset.Name = "groupBoxSetAllOrUnset";
            this.groupBoxSetAllOrUnset.Size = new System.Drawing.Size(411, 78);
            this.groupBoxSetAllOrUnset.TabIndex = 2;
            this.groupBoxSetAllOrUnset.TabStop = false;
            this.groupBoxSetAllOrUnset.Text = "设置往来单位对象";
            // 
            // groupBoxSetUseOrNot
            // 
            this.groupBoxSetUseOrNot.Controls.Add(this.radioButton1);
            this.groupBoxSetUseOrNot.Controls.Add(this.rbtnAllow);
            this.groupBoxSetUseOrNot.Controls.Add(this.rbtnForbid);
            this.groupBoxSetUseOrNot.Location = new System.Drawing.Point(8, 37);
            this.groupBoxSetUseOrNot.Name = "groupBoxSetUseOrNot";
            this.groupBoxSetUseOrNot.Size = new System.Drawing.Size(411, 71);
            this.groupBoxSetUseOrNot.TabIndex = 1;
            this.groupBoxSetUseOrNot.TabStop = false;
            this.groupBoxSetUseOrNot.Text = "是否允许往来单位使用在线查询功能";
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(248, 34);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(95, 16);
            this.radioButton1.TabIndex = 2;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "radioButton1";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.Visible = false;
            // 
            // rbtnAllow
            // 
            this.rbtnAllow.AutoSize = true;
            this.rbtnAllow.Location = new System.Drawing.Point(13, 20);
            this.rbtnAllow.Name = "rbtnAllow";
            this.rbtnAllow.Size = new System.Drawing.Size(191, 16);
            this.rbtnAllow.TabIndex = 0;
            this.rbtnAllow.Text = "允许往来单位使用在线查询功能";
            this.rbtnAllow.UseVisualStyleBackColor = true;
            this.rbtnAllow.CheckedChanged += new System.EventHandler(this.rbtnAllow_CheckedChanged);
            // 
            // rbtnForbid
            // 
            this.rbtnForbid.AutoSize = true;
            this.rbtnForbid.Location = new System.Drawing.Point(13, 46);
            this.rbtnForbid.Name = "rbtnForbid";
            this.rbtnForbid.Size = new System.Drawing.Size(203, 16);
            this.rbtnForbid.TabIndex = 1;
            this.rbtnForbid.Text = "不允许往来单位使用在线查询功能";
            this.rbtnForbid.UseVisualStyleBackColor = true;
            this.rbtnForbid.CheckedChanged += new System.EventHandler(this.rbtnFobid_CheckedChanged);
            // 
            // FormSetOnlineQueryInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(427, 419);
            this.Controls.Add(this.groupBoxSetUseOrNot);
            this.Controls.Add(this.groupBoxSetAllOrUnset);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.groupBoxOnlineInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetOnlineQueryInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量设置往来单位在线查询信息";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FormSetOnlineQueryInfo_HelpButtonClicked);
            this.Activated += new System.EventHandler(this.FormSetOnlineQueryInfo_Activated);
            this.Load += new System.EventHandler(this.FormSetOnlineQueryInfo_Load);
            this.groupBoxOnlineInfo.ResumeLayout(false);
            this.groupBoxOnlineInfo.PerformLayout();
            this.groupBoxSetAllOrUnset.ResumeLayout(false);
            this.groupBoxSetUseOrNot.ResumeLayout(false);
            this.groupBoxSetUseOrNot.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxOnlineInfo;
        private System.Windows.Forms.RadioButton rbtnNotShowNum;
        private System.Windows.Forms.RadioButton rbtnShowNum;
        private System.Windows.Forms.CheckBox checkBoxAllowQueryStorage;
        private System.Windows.Forms.CheckBox checkBoxAllowQuertPrice;
        private System.Windows.Forms.TextBox textBoxOnlineRepeatePwd;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxOnlinePwd;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.RadioButton rbtnSetUnset;
        private System.Windows.Forms.RadioButton rbtnSetAll;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBoxSetAllOrUnset;
        private System.Windows.Forms.GroupBox groupBoxSetUseOrNot;
        private System.Windows.Forms.RadioButton rbtnAllow;
        private System.Windows.Forms.RadioButton rbtnForbid;
        private System.Windows.Forms.RadioButton radioButton1;
    }
}
