namespace WindowsApplicationMain.库存预警
{
    partial class FormInventoryAlert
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInventoryAlert));
            this.splitContainer主体 = new System.Windows.Forms.SplitContainer();
            this.splitContainer商品信息 = new System.Windows.Forms.SplitContainer();
            this.treeViewCategory = new System.Windows.Forms.TreeView();
            this.dataGridViewAlertSet = new System.Windows.Forms.DataGridView();
            this.商品名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel左侧底部 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel左侧顶部 = new System.Windows.Forms.Panel();
            this.linkLabel开关库存警报 = new System.Windows.Forms.LinkLabel();
            this.linkLabel保存 = new System.Windows.Forms.LinkLabel();
            this.linkLabel刷新库存预警设置 = new System.Windows.Forms.LinkLabel();
            this.linkLabel修改库存预警设置 = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl右侧预警数据区域 = new System.Windows.Forms.TabControl();
            this.tabPageModel = new System.Windows.Forms.TabPage();
            this.dataGridViewAlert = new System.Windows.Forms.DataGridView();
            this.商品内码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.选择 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.供货商 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.panel右侧底部 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.panel右侧顶部 = new System.Windows.Forms.Panel();
            this.linkLabel开关预警设置信息 = new System.Windows.Forms.LinkLabel();
            this.linkLabelRefreshAlert = new System.Windows.Forms.LinkLabel();
            this.linkLabel生成订货单 = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.linkLabelHelp1 = new System.Windows.Forms.LinkLabel();
            this.linkLabelHelp2 = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer主体)).BeginInit();
            this.splitContainer主体.Panel1.SuspendLayout();
            this.splitContainer主体.Panel2.SuspendLayout();
            this.splitContainer主体.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer商品信息)).BeginInit();
            this.splitContainer商品信息.Panel1.SuspendLayout();
            this.splitContainer商品信息.Panel2.SuspendLayout();
            this.splitContainer商品信息.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAlertSet)).BeginInit();
            this.panel左侧底部.SuspendLayout();
            this.panel左侧顶部.SuspendLayout();
            this.tabControl右侧预警数据区域.SuspendLayout();
            this.tabPageModel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAlert)).BeginInit();
            this.panel右侧底部.SuspendLayout();
            this.panel右侧顶部.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer主体
            // 
            this.splitContainer主体.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer主体.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer主体.Location = new System.Drawing.Point(0, 0);
            this.splitContainer主体.Name = "splitContainer主体";
            this.splitContainer主体.Panel1.Controls.Add(this.splitContainer商品信息);
            this.splitContainer主体.Panel1.Controls.Add(this.panel左侧底部);
            this.splitContainer主体.Panel1.Controls.Add(this.panel左侧顶部);
            this.splitContainer主体.Panel2.Controls.Add(this.tabControl右侧预警数据区域);
            this.splitContainer主体.Panel2.Controls.Add(this.panel右侧底部);
            this.splitContainer主体.Panel2.Controls.Add(this.panel右侧顶部);
            this.splitContainer主体.Size = new System.Drawing.Size(1045, 601);
            this.splitContainer主体.SplitterDistance = 581;
            this.splitContainer主体.TabIndex = 0;
            // 
            // splitContainer商品信息
            // 
            this.splitContainer商品信息.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer商品信息.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer商品信息.Location = new System.Drawing.Point(0, 42);
            this.splitContainer商品信息.Name = "splitContainer商品信息";
            this.splitContainer商品信息.Panel1.Controls.Add(this.treeViewCategory);
            this.splitContainer商品信息.Panel2.Controls.Add(this.dataGridViewAlertSet);
            this.splitContainer商品信息.Size = new System.Drawing.Size(579, 505);
            this.splitContainer商品信息.SplitterDistance = 234;
            this.splitContainer商品信息.TabIndex = 2;
            // 
            // treeViewCategory
            // 
            this.treeViewCategory.AllowDrop = true;
            this.treeViewCategory.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.treeViewCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewCategory.HideSelection = false;
            this.treeViewCategory.LabelEdit = true;
            this.treeViewCategory.Location = new System.Drawing.Point(0, 0);
            this.treeViewCategory.Name = "treeViewCategory";
            this.treeViewCategory.Size = new System.Drawing.Size(234, 505);
            this.treeViewCategory.TabIndex = 131;
            this.treeViewCategory.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewCategory_BeforeSelect);
            this.treeViewCategory.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewCategory_AfterSelect);
            // 
            // dataGridViewAlertSet
            // 
            this.dataGridViewAlertSet.AllowUserToAddRows = false;
            this.dataGridViewAlertSet.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle1.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.dataGridViewAlertSet.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewAlertSet.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAlertSet.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewAlertSet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAlertSet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.商品名称});
            this.dataGridViewAlertSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewAlertSet.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewAlertSet.Name = "dataGridViewAlertSet";
            this.dataGridViewAlertSet.ReadOnly = true;
            this.dataGridViewAlertSet.RowHeadersWidth = 20;
            this.dataGridViewAlertSet.RowTemplate.Height = 23;
            this.dataGridViewAlertSet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewAlertSet.Size = new System.Drawing.Size(341, 505);
            this.dataGridViewAlertSet.TabIndex = 141;
            this.dataGridViewAlertSet.Text = "dataGridView2";
            this.dataGridViewAlertSet.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewAlertSet_CellValueChanged);
            this.dataGridViewAlertSet.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewAlertSet_DataError);
            // 
            // 商品名称
            // 
            this.商品名称.DataPropertyName = "商品名称";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.商品名称.DefaultCellStyle = dataGridViewCellStyle3;
            this.商品名称.FillWeight = 50F;
            this.商品名称.Frozen = true;
            this.商品名称.HeaderText = "商品名称";
            this.商品名称.Name = "商品名称";
            this.商品名称.ReadOnly = true;
            this.商品名称.Width = 200;
            // 
            // panel左侧底部
            // 
            this.panel左侧底部.Controls.Add(this.label2);
            this.panel左侧底部.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel左侧底部.Location = new System.Drawing.Point(0, 547);
            this.panel左侧底部.Name = "panel左侧底部";
            this.panel左侧底部.Size = new System.Drawing.Size(579, 52);
            this.panel左侧底部.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(579, 52);
            this.label2.TabIndex = 1;
            this.label2.Text = "说明：设置了各种商品在各个仓库/店铺内的库存下限之后，系统会自动监视各种商品的库存情况。在库存商品数量低于库存下限时，系统可以提示您订货，并为您生成订货单。没有设置库存下限的商品，默认库存下限为零。";
            // 
            // panel左侧顶部
            // 
            this.panel左侧顶部.Controls.Add(this.linkLabelHelp1);
            this.panel左侧顶部.Controls.Add(this.linkLabel开关库存警报);
            this.panel左侧顶部.Controls.Add(this.linkLabel保存);
            this.panel左侧顶部.Controls.Add(this.linkLabel刷新库存预警设置);
            this.panel左侧顶部.Controls.Add(this.linkLabel修改库存预警设置);
            this.panel左侧顶部.Controls.Add(this.label1);
            this.panel左侧顶部.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel左侧顶部.Location = new System.Drawing.Point(0, 0);
            this.panel左侧顶部.Name = "panel左侧顶部";
            this.panel左侧顶部.Size = new System.Drawing.Size(579, 42);
            this.panel左侧顶部.TabIndex = 0;
            // 
            // linkLabel开关库存警报
            // 
            this.linkLabel开关库存警报.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel开关库存警报.AutoSize = true;
            this.linkLabel开关库存警报.Location = new System.Drawing.Point(484, 14);
            this.linkLabel开关库存警报.Name = "linkLabel开关库存警报";
            this.linkLabel开关库存警报.Size = new System.Drawing.Size(93, 20);
            this.linkLabel开关库存警报.TabIndex = 3;
            this.linkLabel开关库存警报.TabStop = true;
            this.linkLabel开关库存警报.Text = "隐藏库存警报";
            this.linkLabel开关库存警报.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel开关库存警报_LinkClicked);
            // 
            // linkLabel保存
            // 
            this.linkLabel保存.AutoSize = true;
            this.linkLabel保存.Location = new System.Drawing.Point(234, 14);
            this.linkLabel保存.Name = "linkLabel保存";
            this.linkLabel保存.Size = new System.Drawing.Size(37, 20);
            this.linkLabel保存.TabIndex = 2;
            this.linkLabel保存.TabStop = true;
            this.linkLabel保存.Text = "保存";
            this.linkLabel保存.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel保存_LinkClicked);
            // 
            // linkLabel刷新库存预警设置
            // 
            this.linkLabel刷新库存预警设置.AutoSize = true;
            this.linkLabel刷新库存预警设置.Location = new System.Drawing.Point(148, 14);
            this.linkLabel刷新库存预警设置.Name = "linkLabel刷新库存预警设置";
            this.linkLabel刷新库存预警设置.Size = new System.Drawing.Size(37, 20);
            this.linkLabel刷新库存预警设置.TabIndex = 1;
            this.linkLabel刷新库存预警设置.TabStop = true;
            this.linkLabel刷新库存预警设置.Text = "刷新";
            this.linkLabel刷新库存预警设置.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel刷新库存预警设置_LinkClicked);
            // 
            // linkLabel修改库存预警设置
            // 
            this.linkLabel修改库存预警设置.AutoSize = true;
            this.linkLabel修改库存预警设置.Location = new System.Drawing.Point(191, 14);
            this.linkLabel修改库存预警设置.Name = "linkLabel修改库存预警设置";
            this.linkLabel修改库存预警设置.Size = new System.Drawing.Size(37, 20);
            this.linkLabel修改库存预警设置.TabIndex = 1;
            this.linkLabel修改库存预警设置.TabStop = true;
            this.linkLabel修改库存预警设置.Text = "修改";
            this.linkLabel修改库存预警设置.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel修改库存预警设置_LinkClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(126, 25);
            this.label1.TabIndex = 0;
            this.label1.Text = "库存预警设置";
            // 
            // tabControl右侧预警数据区域
            // 
            this.tabControl右侧预警数据区域.Controls.Add(this.tabPageModel);
            this.tabControl右侧预警数据区域.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl右侧预警数据区域.ImageList = this.imageList;
            this.tabControl右侧预警数据区域.Location = new System.Drawing.Point(0, 42);
            this.tabControl右侧预警数据区域.Name = "tabControl右侧预警数据区域";
            this.tabControl右侧预警数据区域.SelectedIndex = 0;
            this.tabControl右侧预警数据区域.Size = new System.Drawing.Size(458, 505);
            this.tabControl右侧预警数据区域.TabIndex = 3;
            // 
            // tabPageModel
            // 
            this.tabPageModel.Controls.Add(this.dataGridViewAlert);
            this.tabPageModel.Location = new System.Drawing.Point(4, 29);
            this.tabPageModel.Name = "tabPageModel";
            this.tabPageModel.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageModel.Size = new System.Drawing.Size(450, 472);
            this.tabPageModel.TabIndex = 0;
            this.tabPageModel.Text = "仓库1";
            this.tabPageModel.UseVisualStyleBackColor = true;
            // 
            // dataGridViewAlert
            // 
            this.dataGridViewAlert.AllowUserToAddRows = false;
            this.dataGridViewAlert.AllowUserToDeleteRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle4.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.dataGridViewAlert.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewAlert.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAlert.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewAlert.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAlert.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.商品内码,
            this.选择,
            this.供货商,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6});
            this.dataGridViewAlert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewAlert.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewAlert.Name = "dataGridViewAlert";
            this.dataGridViewAlert.ReadOnly = true;
            this.dataGridViewAlert.RowHeadersWidth = 10;
            this.dataGridViewAlert.RowTemplate.Height = 23;
            this.dataGridViewAlert.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewAlert.Size = new System.Drawing.Size(444, 466);
            this.dataGridViewAlert.TabIndex = 142;
            this.dataGridViewAlert.Text = "dataGridView2";
            this.dataGridViewAlert.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewAlert_DataError);
            this.dataGridViewAlert.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridViewAlert_MouseDown);
            // 
            // 商品内码
            // 
            this.商品内码.DataPropertyName = "商品内码";
            this.商品内码.Frozen = true;
            this.商品内码.HeaderText = "商品内码";
            this.商品内码.Name = "商品内码";
            this.商品内码.ReadOnly = true;
            this.商品内码.Visible = false;
            // 
            // 选择
            // 
            this.选择.DataPropertyName = "选择";
            this.选择.Frozen = true;
            this.选择.HeaderText = "选择";
            this.选择.Name = "选择";
            this.选择.ReadOnly = true;
            this.选择.Width = 50;
            // 
            // 供货商
            // 
            this.供货商.DataPropertyName = "供货商";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.供货商.DefaultCellStyle = dataGridViewCellStyle6;
            this.供货商.Frozen = true;
            this.供货商.HeaderText = "供货商";
            this.供货商.Name = "供货商";
            this.供货商.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "商品名称";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn2.FillWeight = 50F;
            this.dataGridViewTextBoxColumn2.Frozen = true;
            this.dataGridViewTextBoxColumn2.HeaderText = "商品名称";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 200;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "库存下限";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "0.##";
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewTextBoxColumn4.HeaderText = "库存下限";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "库存数量";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "0.##";
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewTextBoxColumn5.HeaderText = "库存数量";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "待补数量";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "0.##";
            this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewTextBoxColumn6.HeaderText = "待补数量";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "StopSign.png");
            // 
            // panel右侧底部
            // 
            this.panel右侧底部.Controls.Add(this.label4);
            this.panel右侧底部.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel右侧底部.Location = new System.Drawing.Point(0, 547);
            this.panel右侧底部.Name = "panel右侧底部";
            this.panel右侧底部.Size = new System.Drawing.Size(458, 52);
            this.panel右侧底部.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(458, 52);
            this.label4.TabIndex = 2;
            this.label4.Text = "说明：在需要订货的商品前挑勾（可以多选），在补货数量格里输入订货数量，点击表格上部的生成订货单链接，即可为您生成所选商品的订货单。";
            // 
            // panel右侧顶部
            // 
            this.panel右侧顶部.Controls.Add(this.linkLabelHelp2);
            this.panel右侧顶部.Controls.Add(this.linkLabel开关预警设置信息);
            this.panel右侧顶部.Controls.Add(this.linkLabelRefreshAlert);
            this.panel右侧顶部.Controls.Add(this.linkLabel生成订货单);
            this.panel右侧顶部.Controls.Add(this.label3);
            this.panel右侧顶部.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel右侧顶部.Location = new System.Drawing.Point(0, 0);
            this.panel右侧顶部.Name = "panel右侧顶部";
            this.panel右侧顶部.Size = new System.Drawing.Size(458, 42);
            this.panel右侧顶部.TabIndex = 1;
            // 
            // linkLabel开关预警设置信息
            // 
            this.linkLabel开关预警设置信息.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel开关预警设置信息.AutoSize = true;
            this.linkLabel开关预警设置信息.Location = new System.Drawing.Point(358, 14);
            this.linkLabel开关预警设置信息.Name = "linkLabel开关预警设置信息";
            this.linkLabel开关预警设置信息.Size = new System.Drawing.Size(93, 20);
            this.linkLabel开关预警设置信息.TabIndex = 4;
            this.linkLabel开关预警设置信息.TabStop = true;
            this.linkLabel开关预警设置信息.Text = "隐藏预警设置";
            this.linkLabel开关预警设置信息.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel开关预警设置信息_LinkClicked);
            // 
            // linkLabelRefreshAlert
            // 
            this.linkLabelRefreshAlert.AutoSize = true;
            this.linkLabelRefreshAlert.Location = new System.Drawing.Point(106, 14);
            this.linkLabelRefreshAlert.Name = "linkLabelRefreshAlert";
            this.linkLabelRefreshAlert.Size = new System.Drawing.Size(93, 20);
            this.linkLabelRefreshAlert.TabIndex = 2;
            this.linkLabelRefreshAlert.TabStop = true;
            this.linkLabelRefreshAlert.Text = "刷新库存警报";
            this.linkLabelRefreshAlert.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelRefreshAlert_LinkClicked);
            // 
            // linkLabel生成订货单
            // 
            this.linkLabel生成订货单.AutoSize = true;
            this.linkLabel生成订货单.Location = new System.Drawing.Point(205, 14);
            this.linkLabel生成订货单.Name = "linkLabel生成订货单";
            this.linkLabel生成订货单.Size = new System.Drawing.Size(79, 20);
            this.linkLabel生成订货单.TabIndex = 2;
            this.linkLabel生成订货单.TabStop = true;
            this.linkLabel生成订货单.Text = "生成订货单";
            this.linkLabel生成订货单.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel生成订货单_LinkClicked);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(12, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 25);
            this.label3.TabIndex = 0;
            this.label3.Text = "库存警报";
            // 
            // linkLabelHelp1
            // 
            this.linkLabelHelp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabelHelp1.AutoSize = true;
            this.linkLabelHelp1.Location = new System.Drawing.Point(441, 14);
            this.linkLabelHelp1.Name = "linkLabelHelp1";
            this.linkLabelHelp1.Size = new System.Drawing.Size(37, 20);
            this.linkLabelHelp1.TabIndex = 4;
            this.linkLabelHelp1.TabStop = true;
            this.linkLabelHelp1.Text = "帮助";
            this.linkLabelHelp1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelHelp1_LinkClicked);
            // 
            // linkLabelHelp2
            // 
            this.linkLabelHelp2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabelHelp2.AutoSize = true;
            this.linkLabelHelp2.Location = new System.Drawing.Point(315, 14);
            this.linkLabelHelp2.Name = "linkLabelHelp2";
            this.linkLabelHelp2.Size = new System.Drawing.Size(37, 20);
            this.linkLabelHelp2.TabIndex = 5;
            this.linkLabelHelp2.TabStop = true;
            this.linkLabelHelp2.Text = "帮助";
            this.linkLabelHelp2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelHelp2_LinkClicked);
            // 
            // FormInventoryAlert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1045, 601);
            this.Controls.Add(this.splitContainer主体);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FormInventoryAlert";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TabText = "库存预警";
            this.Text = "库存预警";
            this.Load += new System.EventHandler(this.FormInventoryAlert_Load);
            this.Shown += new System.EventHandler(this.FormInventoryAlert_Shown);
            this.splitContainer主体.Panel1.ResumeLayout(false);
            this.splitContainer主体.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer主体)).EndInit();
            this.splitContainer主体.ResumeLayout(false);
            this.splitContainer商品信息.Panel1.ResumeLayout(false);
            this.splitContainer商品信息.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer商品信息)).EndInit();
            this.splitContainer商品信息.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAlertSet)).EndInit();
            this.panel左侧底部.ResumeLayout(false);
            this.panel左侧顶部.ResumeLayout(false);
            this.panel左侧顶部.PerformLayout();
            this.tabControl右侧预警数据区域.ResumeLayout(false);
            this.tabPageModel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAlert)).EndInit();
            this.panel右侧底部.ResumeLayout(false);
            this.panel右侧顶部.ResumeLayout(false);
            this.panel右侧顶部.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer主体;
        private System.Windows.Forms.SplitContainer splitContainer商品信息;
        private System.Windows.Forms.Panel panel左侧底部;
        private System.Windows.Forms.Panel panel左侧顶部;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TreeView treeViewCategory;
        private System.Windows.Forms.DataGridView dataGridViewAlertSet;
        private System.Windows.Forms.TabControl tabControl右侧预警数据区域;
        private System.Windows.Forms.TabPage tabPageModel;
        private System.Windows.Forms.Panel panel右侧底部;
        private System.Windows.Forms.Panel panel右侧顶部;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.LinkLabel linkLabel保存;
        private System.Windows.Forms.LinkLabel linkLabel修改库存预警设置;
        private System.Windows.Forms.DataGridView dataGridViewAlert;
        private System.Windows.Forms.LinkLabel linkLabel生成订货单;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel linkLabelRefreshAlert;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品名称;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.LinkLabel linkLabel开关库存警报;
        private System.Windows.Forms.LinkLabel linkLabel开关预警设置信息;
        private System.Windows.Forms.LinkLabel linkLabel刷新库存预警设置;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品内码;
        private System.Windows.Forms.DataGridViewCheckBoxColumn 选择;
        private System.Windows.Forms.DataGridViewTextBoxColumn 供货商;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.LinkLabel linkLabelHelp1;
        private System.Windows.Forms.LinkLabel linkLabelHelp2;
    }
}
