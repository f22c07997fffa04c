using System;
using System.Data;
using System.Windows.Forms;

namespace ClassLibraryReport.Report.TALREFENReport.WinForm {
    public class FormMerchandiseStorageSummary : WinFormsUI.Docking.DockContent {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMerchandiseStorageSummary));
            this.商品库存明细账汇总信息BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataSetMerchandiseStorageSummary = new ClassLibraryReport.Report.TALREFENReport.DS.DataSetMerchandiseStorageSummary();
            this.comboBoxWarehouse = new System.Windows.Forms.ComboBox();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.btClose = new System.Windows.Forms.Button();
            this.btHelp = new System.Windows.Forms.Button();
            this.btPrint = new System.Windows.Forms.Button();
            this.DTTo = new System.Windows.Forms.DateTimePicker();
            this.labelTo = new System.Windows.Forms.Label();
            this.DTFrom = new System.Windows.Forms.DateTimePicker();
            this.labelFrom = new System.Windows.Forms.Label();
            this.checkBoxShowAll = new System.Windows.Forms.CheckBox();
            this.splitButtonRefresh = new ExoticControls.SplitButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel主体 = new System.Windows.Forms.TableLayoutPanel();
            this.panel上部 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.商品库存明细账汇总信息BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetMerchandiseStorageSummary)).BeginInit();
            this.tableLayoutPanel主体.SuspendLayout();
            this.panel上部.SuspendLayout();
            this.SuspendLayout();
            // 
            // 商品库存明细账汇总信息BindingSource
            // 
            this.商品库存明细账汇总信息BindingSource.DataMember = "商品库存明细账汇总信息";
            this.商品库存明细账汇总信息BindingSource.DataSource = this.dataSetMerchandiseStorageSummary;
            // 
            // dataSetMerchandiseStorageSummary
            // 
            this.dataSetMerchandiseStorageSummary.DataSetName = "DataSetMerchandiseStorageSummary";
            this.dataSetMerchandiseStorageSummary.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // comboBoxWarehouse
            // 
            this.comboBoxWarehouse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWarehouse.FormattingEnabled = true;
            this.comboBoxWarehouse.Location = new System.Drawing.Point(312, 3);
            this.comboBoxWarehouse.Name = "comboBoxWarehouse";
            this.comboBoxWarehouse.Size = new System.Drawing.Size(123, 20);
            this.comboBoxWarehouse.TabIndex = 15;
            // 
            // reportViewer
            // 
            this.reportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer.DocumentMapWidth = 98;
            reportDataSource1.Name = "DataSetMerchandiseStorageSummary_商品库存明细账汇总信息";
            reportDataSource1.Value = this.商品库存明细账汇总信息BindingSource;
            this.reportViewer.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer.LocalReport.ReportEmbeddedResource = "ClassLibraryReport.Report.TALREFENReport.Report.ReportMerchandiseStorageSummary.rdlc";
            this.reportViewer.Location = new System.Drawing.Point(83, 63);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.ShowPrintButton = false;
            this.reportViewer.Size = new System.Drawing.Size(744, 351);
            this.reportViewer.TabIndex = 50;
            this.reportViewer.Back += new Microsoft.Reporting.WinForms.BackEventHandler(this.reportViewer_Back);
            this.reportViewer.Drillthrough += new Microsoft.Reporting.WinForms.DrillthroughEventHandler(this.reportViewer_Drillthrough);
            // 
            // btClose
            // 
            this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btClose.Location = new System.Drawing.Point(682, 2);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(59, 22);
            this.btClose.TabIndex = 607;
            this.btClose.Tag = "40";
            this.btClose.Text = "关闭&Q";
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // btHelp
            // 
            this.btHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHelp.Location = new System.Drawing.Point(617, 2);
            this.btHelp.Name = "btHelp";
            this.btHelp.Size = new System.Drawing.Size(59, 22);
            this.btHelp.TabIndex = 30;
            this.btHelp.Text = "帮助&H";
            this.btHelp.UseVisualStyleBackColor = true;
            this.btHelp.Click += new System.EventHandler(this.btHelp_Click);
            // 
            // btPrint
            // 
            this.btPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btPrint.Location = new System.Drawing.Point(552, 2);
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new System.Drawing.Size(59, 22);
            this.btPrint.TabIndex = 25;
            this.btPrint.Text = "打印&P";
            this.btPrint.UseVisualStyleBackColor = true;
            this.btPrint.Click += new System.EventHandler(this.btPrint_Click);
            // 
            // DTTo
            // 
            this.DTTo.Location = new System.Drawing.Point(183, 3);
            this.DTTo.Name = "DTTo";
            this.DTTo.Size = new System.Drawing.Size(122, 21);
            this.DTTo.TabIndex = 10;
            this.DTTo.ValueChanged += new System.EventHandler(this.DTTo_ValueChanged);
            // 
            // labelTo
            // 
            this.labelTo.AutoSize = true;
            this.labelTo.Location = new System.Drawing.Point(159, 7);
            this.labelTo.Name = "labelTo";
            this.labelTo.Size = new System.Drawing.Size(17, 12);
            this.labelTo.TabIndex = 609;
            this.labelTo.Text = "到";
            // 
            // DTFrom
            // 
            this.DTFrom.Location = new System.Drawing.Point(30, 3);
            this.DTFrom.Name = "DTFrom";
            this.DTFrom.Size = new System.Drawing.Size(122, 21);
            this.DTFrom.TabIndex = 5;
            // 
            // labelFrom
            // 
            this.labelFrom.AutoSize = true;
            this.labelFrom.Location = new System.Drawing.Point(6, 7);
            this.labelFrom.Name = "labelFrom";
            this.labelFrom.Size = new System.Drawing.Size(17, 12);
            this.labelFrom.TabIndex = 608;
            this.labelFrom.Text = "从";
            // 
            // checkBoxShowAll
            // 
            this.checkBoxShowAll.AutoSize = true;
            this.checkBoxShowAll.Location = new System.Drawing.Point(8, 30);
            this.checkBoxShowAll.Name = "checkBoxShowAll";
            this.checkBoxShowAll.Size = new System.Drawing.Size(120, 16);
            this.checkBoxShowAll.TabIndex = 21;
            this.checkBoxShowAll.Text = "显示无发生额商品";
            this.checkBoxShowAll.UseVisualStyleBackColor = true;
            this.checkBoxShowAll.CheckedChanged += new System.EventHandler(this.checkBoxShowAll_CheckedChanged);
            // 
            // splitButtonRefresh
            // 
            this.splitButtonRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.splitButtonRefresh.ImageKey = "Normal";
            this.splitButtonRefresh.Location = new System.Drawing.Point(442, 2);
            this.splitButtonRefresh.Name = "splitButtonRefresh";
            this.splitButtonRefresh.Size = new System.Drawing.Size(75, 23);
            this.splitButtonRefresh.TabIndex = 611;
            this.splitButtonRefresh.Text = "查看&R";
            this.splitButtonRefresh.UseVisualStyleBackColor = true;
            this.splitButtonRefresh.ButtonClick += new System.EventHandler(this.btPreview_Click);
            // 
            // tableLayoutPanel主体
            // 
            this.tableLayoutPanel主体.ColumnCount = 3;
            this.tableLayoutPanel主体.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel主体.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 750F));
            this.tableLayoutPanel主体.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel主体.Controls.Add(this.panel上部, 1, 0);
            this.tableLayoutPanel主体.Controls.Add(this.reportViewer, 1, 1);
            this.tableLayoutPanel主体.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel主体.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel主体.Name = "tableLayoutPanel主体";
            this.tableLayoutPanel主体.RowCount = 3;
            this.tableLayoutPanel主体.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel主体.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel主体.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel主体.Size = new System.Drawing.Size(910, 437);
            this.tableLayoutPanel主体.TabIndex = 612;
            // 
            // panel上部
            // 
            this.panel上部.Controls.Add(this.btClose);
            this.panel上部.Controls.Add(this.btPrint);
            this.panel上部.Controls.Add(this.splitButtonRefresh);
            this.panel上部.Controls.Add(this.btHelp);
            this.panel上部.Controls.Add(this.checkBoxShowAll);
            this.panel上部.Controls.Add(this.DTFrom);
            this.panel上部.Controls.Add(this.comboBoxWarehouse);
            this.panel上部.Controls.Add(this.labelFrom);
            this.panel上部.Controls.Add(this.labelTo);
            this.panel上部.Controls.Add(this.DTTo);
            this.panel上部.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel上部.Location = new System.Drawing.Point(83, 3);
            this.panel上部.Name = "panel上部";
            this.panel上部.Size = new System.Drawing.Size(744, 54);
            this.panel上部.TabIndex = 613;
            // 
            // FormMerchandiseStorageSummary
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btClose;
            this.ClientSize = new System.Drawing.Size(910, 437);
            this.Controls.Add(this.tableLayoutPanel主体);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(819, 27);
            this.Name = "FormMerchandiseStorageSummary";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TabText = "库存账汇总表";
            this.Text = "库存账汇总表";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.FormMerchandiseStorageSummary_Activated);
            this.Load += new System.EventHandler(this.FormMerchandiseStorageSummary_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMerchandiseStorageSummary_KeyDown);
            this.Resize += new System.EventHandler(this.FormMerchandiseStorageSummary_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.商品库存明细账汇总信息BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetMerchandiseStorageSummary)).EndInit();
            this.tableLayoutPanel主体.ResumeLayout(false);
            this.panel上部.ResumeLayout(false);
            this.panel上部.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Data.DataSet DataDS = new ClassLibraryReport.Report.TALREFENReport.DS.DataSetMerchandiseStorageSummary();
        private bool isFirstActived = true;
        private System.Windows.Forms.ComboBox comboBoxWarehouse;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.Button btHelp;
        private System.Windows.Forms.Button btPrint;
        private System.Windows.Forms.DateTimePicker DTTo;
        private System.Windows.Forms.Label labelTo;
        private System.Windows.Forms.DateTimePicker DTFrom;
        private System.Windows.Forms.Label labelFrom;
        private ClassLibraryReport.Report.TALREFENReport.DS.DataSetMerchandiseStorageSummary dataSetMerchandiseStorageSummary;
        private System.Windows.Forms.BindingSource 商品库存明细账汇总信息BindingSource;
        private System.Windows.Forms.CheckBox checkBoxShowAll;
        private ExoticControls.SplitButton splitButtonRefresh;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel主体;
        private System.Windows.Forms.Panel panel上部;
        private int MouseX, MouseY;
        private string[] HVState;
        private int drillDeep = 0;
        private bool isLoadData = false;
        private bool IsInitReport = false;
        private DateTime startDate, stopDate;
        private bool isUserOpertate = true;

        public FormMerchandiseStorageSummary() {
            InitializeComponent();
            HVState = new string[10];
            HVState[0] = "横版级";
        }

        private void FormMerchandiseStorageSummary_Load(object sender, EventArgs e) {
            //获取月初月末
            startDate = DateTime.Parse(System.DateTime.Now.ToString("yyyy-MM") + "-01");
            stopDate = startDate.AddMonths(1).AddDays(-1);

            DTFrom.Value = startDate;
            DTTo.Value = stopDate;

            setParameters();
            reportViewer.RefreshReport();
            AddDropDownItemAndHandle();
        }

        private void AddDropDownItemAndHandle() {
            this.splitButtonRefresh.AddDropDownItemAndHandle("查看今日", this.RefreshDay);
            this.splitButtonRefresh.AddDropDownItemAndHandle("查看本周", this.RefreshWeek);
            this.splitButtonRefresh.AddDropDownItemAndHandle("查看当月", this.RefreshMonth);
            this.splitButtonRefresh.AddDropDownItemAndHandle("查看本季度", this.RefreshQu);
            this.splitButtonRefresh.AddDropDownItemAndHandle("查看本年", this.RefreshYear);
        }

        private void RefreshDay(object sender, EventArgs e) {
            this.DTFrom.Value = DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd 00:00"));
            this.DTTo.Value = DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd 00:00"));
            this.btPreview_Click(sender, e);
        }

        private void RefreshWeek(object sender, EventArgs e) {
            int n = ((int)DateTime.Now.DayOfWeek - 1 + 7) % 7;
            this.DTFrom.Value = DateTime.Parse(DateTime.Now.AddDays(0 - n).ToString("yyyy/MM/dd 00:00"));
            this.DTTo.Value = DateTime.Parse(DateTime.Now.AddDays(7 - n - 1).ToString("yyyy/MM/dd 00:00"));
            this.btPreview_Click(sender, e);
        }

        private void RefreshMonth(object sender, EventArgs e) {
            this.DTFrom.Value = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-01 00:00:00"));
            this.DTTo.Value = DateTime.Parse(DateTime.Now.AddMonths(1).ToString("yyyy-MM-01 00:00")).AddDays(-1);
            this.btPreview_Click(sender, e);
        }

        private void RefreshQu(object sender, EventArgs e) {
            int jidu = (int)Math.Ceiling(DateTime.Now.Month / 3m) - 1;
            this.DTFrom.Value = new DateTime(DateTime.Now.Year, jidu * 3 + 1, 1);
            this.DTTo.Value = this.DTFrom.Value.AddMonths(3).AddMilliseconds(-1);
            this.btPreview_Click(sender, e);
        }

        private void RefreshYear(object sender, EventArgs e) {
            this.DTFrom.Value = DateTime.Parse(DateTime.Now.ToString("yyyy/01/01 00:00"));
            this.DTTo.Value = DateTime.Parse(DateTime.Now.ToString("yyyy/12/31 00:00"));
            this.btPreview_Click(sender, e);
        }

        /// <summary>
        /// 设置报表参数
        /// </summary>
        private void setParameters() {
            Microsoft.Reporting.WinForms.ReportParameter[] para = new Microsoft.Reporting.WinForms.ReportParameter[4];
            para[0] = new Microsoft.Reporting.WinForms.ReportParameter("编制单位", ClassLibraryData.ClassStaticData.SystemParameter.CompanyName);
            para[1] = new Microsoft.Reporting.WinForms.ReportParameter("时间段", "起始日期：" + this.DTFrom.Value.ToString("yyyy-MM-dd") + "  终止日期：" + this.DTTo.Value.ToString("yyyy-MM-dd"));
            ClassLibraryUserInfo.ClassUserInfo CUserInfo = new ClassLibraryUserInfo.ClassUserInfo(ClassLibraryData.ClassStaticData.SystemParameter.UserInfoString);
            para[2] = new Microsoft.Reporting.WinForms.ReportParameter("操作员", CUserInfo.StaffName);
            para[3] = new Microsoft.Reporting.WinForms.ReportParameter("仓库", this.comboBoxWarehouse.Text.Trim());
            this.reportViewer.LocalReport.SetParameters(para);
        }

        private void FormMerchandiseStorageSummary_Activated(object sender, EventArgs e) {
            this.Refresh();
            if (isFirstActived) {
                isFirstActived = false;
                this.reportViewer.RefreshReport();
                setposition();
                LoadWarehouseList();
            }
        }

        /// <summary>
        /// 装载店铺/仓库列表
        /// </summary>
        private void LoadWarehouseList() {
            string strError = "";
            if (ClassLibraryData.ClassStaticData.Warehouse.Load(ref strError)) {
                ClassLibraryData.ClassStaticData.Warehouse.FillComboBox(ref this.comboBoxWarehouse);
                comboBoxWarehouse.Items.RemoveAt(0);
                comboBoxWarehouse.Items.Insert(0, "全部仓库");
                comboBoxWarehouse.SelectedItem = "全部仓库";
            } else {
                strError+="错误代码：0508200315。装载店铺/仓库信息列表失败。\n";
                ClassLibraryData.ClassStaticData.ShowMessage(this, strError, "装载店铺/仓库信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 打印报表
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">按钮单击事件</param>
        private void btPrint_Click(object sender, EventArgs e) {
            ClassLibraryCommon.PrintReport mPrintReport = new ClassLibraryCommon.PrintReport();

            switch (HVState[drillDeep]) {
                case "横版级":
                    mPrintReport.printReport(reportViewer.LocalReport, 0);
                    return;
                case "竖版级":
                    mPrintReport.printReport(reportViewer.LocalReport, 1);
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// 打开帮助
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">按钮单击事件</param>
        private void btHelp_Click(object sender, EventArgs e) {
            using (ClassLibraryHelp.Help.FormHelp help = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim())) {
                help.ShowDialog();
            }
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">按钮单击事件</param>
        private void btClose_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void FormMerchandiseStorageSummary_Resize(object sender, EventArgs e) {
            setposition();
        }

        private void setposition() {
            switch (HVState[drillDeep]) {
                case "横版级":
                    tableLayoutPanel主体.ColumnStyles[1].Width = 1010;
                    return;
                case "竖版级":
                    tableLayoutPanel主体.ColumnStyles[1].Width = 750;
                    return;
                default:
                    return;
            }
        }

        private void InitReport() {
            this.reportViewer.Reset();

            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();

            ((System.ComponentModel.ISupportInitialize)(this.商品库存明细账汇总信息BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetMerchandiseStorageSummary)).BeginInit();
            this.SuspendLayout();
            // 
            // 商品库存明细账汇总信息BindingSource
            // 
            this.商品库存明细账汇总信息BindingSource.DataMember = "商品库存明细账汇总信息";
            this.商品库存明细账汇总信息BindingSource.DataSource = this.dataSetMerchandiseStorageSummary;
            // 
            // dataSetMerchandiseStorageSummary
            // 
            this.dataSetMerchandiseStorageSummary.DataSetName = "DataSetMerchandiseStorageSummary";
            this.dataSetMerchandiseStorageSummary.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // reportDataSource1
            // 
            reportDataSource1.Name = "DataSetMerchandiseStorageSummary_商品库存明细账汇总信息";
            reportDataSource1.Value = this.商品库存明细账汇总信息BindingSource;
            this.reportViewer.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer.LocalReport.ReportEmbeddedResource = "ClassLibraryReport.Report.TALREFENReport.Report.ReportMerchandiseStorageSummary.rdlc";


            ((System.ComponentModel.ISupportInitialize)(this.商品库存明细账汇总信息BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetMerchandiseStorageSummary)).EndInit();

            this.reportViewer.Enabled = true;

            this.reportViewer.RefreshReport();
        }

        /// <summary>
        /// 预览按钮单击事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">按钮单击事件</param>
        private void btPreview_Click(object sender, EventArgs e) {
            if (DTFrom.Value.CompareTo(DTTo.Value) > 0) {
                ClassLibraryData.ClassStaticData.ShowMessage(this, "结束日期不应该小于起始日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            startDate = DateTime.Parse(DTFrom.Value.ToString("yyyy-MM-dd"));
            stopDate = DateTime.Parse(DTTo.Value.AddDays(1).ToString("yyyy-MM-dd"));

            InitReport();

            drillDeep = 0;//报表层级

            setParameters();
            loadData();
            if (isLoadData) {
                showDSInReport();
            }
            
            setposition();
        }

        /// <summary>
        /// 装载数据
        /// </summary>
        private void loadData() {
            string strError = "";
            DataSet dsTemp = new DataSet();

            //先清空
            DataDS.Clear();
            
            //装载商品库存明细账汇总信息
            ClassLibraryCommon.ClassWaitMessage mclassWaitMessage = new ClassLibraryCommon.ClassWaitMessage("正在装载数据，请稍候......");
            mclassWaitMessage.Show();

            if (ClassLibraryOperation.Report.ClassReport.LoadMerchandiseStorageSummary(ClassLibraryData.ClassStaticData.SystemParameter.ServerAddress, ClassLibraryData.ClassStaticData.SystemParameter.UserInfoString, this.comboBoxWarehouse.Text.Trim(), startDate, stopDate, ref dsTemp, ref strError)) {
                dsTemp = ClassLibraryData.ClassStaticData.MerchandiseInfo.RebuildMerchandiseName(dsTemp, ClassLibraryData.ClassStaticData.SystemParameter.MerchandiseNameMode);

                mclassWaitMessage.Hide();
                isLoadData = true;
                for (int i = 0; i < dsTemp.Tables[0].Rows.Count; i++) {
                    DataRow dr = DataDS.Tables[0].NewRow();
                    for (int j = 0; j < DataDS.Tables[0].Columns.Count; j++) {
                        dr[DataDS.Tables[0].Columns[j].ColumnName] = dsTemp.Tables[0].Rows[i][DataDS.Tables[0].Columns[j].ColumnName];
                    }
                    DataDS.Tables[0].Rows.Add(dr);
                }
            } else {
                isLoadData=false;
                mclassWaitMessage.Hide();
                strError+="错误代码：0711271403。装载商品库存明细账汇总信息失败。\n";
                ClassLibraryData.ClassStaticData.ShowMessage(this, strError, "装载商品库存明细账汇总信息失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 数据集显示在报表上
        /// </summary>
        private void showDSInReport() {
            if (checkBoxShowAll.Checked) {
                this.商品库存明细账汇总信息BindingSource.DataSource = DataDS;
                this.reportViewer.RefreshReport();
            } else {
                ClassLibraryReport.Report.TALREFENReport.DS.DataSetMerchandiseStorageSummary Dscurrent = new ClassLibraryReport.Report.TALREFENReport.DS.DataSetMerchandiseStorageSummary();
                DataRow[] drs = DataDS.Tables[0].Select("入库数量<>0 or 出库数量<>0","商品名称 asc");
                for (int i = 0; i < drs.Length; i++) {
                    DataRow dr = Dscurrent.Tables[0].NewRow();
                    for (int j = 0; j < DataDS.Tables[0].Columns.Count; j++) {
                        dr[DataDS.Tables[0].Columns[j].ColumnName] = drs[i][DataDS.Tables[0].Columns[j].ColumnName];
                    }
                    Dscurrent.Tables[0].Rows.Add(dr);
                }
                this.商品库存明细账汇总信息BindingSource.DataSource = Dscurrent;
                this.reportViewer.RefreshReport();
            }

        }

        /// <summary>
        /// 穿透查看进销存流水账
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void reportViewer_Drillthrough(object sender, Microsoft.Reporting.WinForms.DrillthroughEventArgs e) {
            drillDeep++;
            string ID = "";
            Microsoft.Reporting.WinForms.LocalReport report = (Microsoft.Reporting.WinForms.LocalReport)e.Report;
            Microsoft.Reporting.WinForms.ReportParameterInfoCollection pic = report.GetParameters();

            foreach (Microsoft.Reporting.WinForms.ReportParameterInfo pi in pic) {
                if (pi.Name == "商品内码") {
                    string MerchandiseID = pi.Values[0];
                    string MerchandiseName = pi.Values[1];

                    HVState[drillDeep] = "横版级";
                    drillToMerchandiseStorageDetail(report, MerchandiseID, MerchandiseName);
                    continue;

                } else if (pi.Name == "单号") {
                    ID = pi.Values[0];
                    //获取单号类型
                    string BillType = pi.Values[1];

                    switch (BillType) {
                        case "销售出库":
                        case "退货入库":
                            HVState[drillDeep] = "竖版级";
                            ClassDrillToBill.drillToManageSaleBill(this, report, ID);
                            continue;

                        case "POS销售出库":
                        case "POS退货入库":
                            HVState[drillDeep] = "竖版级";
                            ClassDrillToBill.drillToPOSSaleBill(this, report, ID);
                            continue;

                        case "进货入库":
                        case "退货出库":
                            HVState[drillDeep] = "竖版级";
                            ClassDrillToBill.drillToJHD(this, report, ID);
                            continue;

                        case "借入商品入库":
                            HVState[drillDeep] = "竖版级";
                            ClassDrillToBill.drillToSPJRD(this, report, ID);
                            continue;

                        case "还出商品出库":
                            HVState[drillDeep] = "竖版级";
                            ClassDrillToBill.drillToSPHCD(this, report, ID);
                            continue;

                        case "借出商品出库":
                            HVState[drillDeep] = "竖版级";
                            ClassDrillToBill.drillToSPJCD(this, report, ID);
                            continue;

                        case "还入商品入库":
                            HVState[drillDeep] = "竖版级";
                            ClassDrillToBill.drillToSPHRD(this, report, ID);
                            continue;

                        case "变幻入库":
                        case "变幻出库":
                            HVState[drillDeep] = "竖版级";
                            ClassDrillToBill.drillToBHD(this, report, ID);
                            continue;


                        case "盘点报盈入库":
                        case "盘点报亏出库":
                            HVState[drillDeep] = "竖版级";
                            ClassDrillToBill.drillToPDD(this, report, ID);
                            continue;

                        case "报盈入库":
                        case "报亏出库":
                            HVState[drillDeep] = "竖版级";
                            ClassDrillToBill.drillToYKD(this, report, ID);
                            continue;

                        case "调拨入库":
                        case "调拨出库":
                            HVState[drillDeep] = "竖版级";
                            ClassDrillToBill.drillToDBD(this, report, ID);
                            continue;

                        case "赠品出库":
                            HVState[drillDeep] = "竖版级";
                            ClassDrillToBill.drillToZPD(this, report, ID);
                            continue;

                        case "领用出库":

                            HVState[drillDeep] = "竖版级";
                            ClassDrillToBill.drillToLYD(this, report, ID);
                            continue;

                        default:
                            continue;

                    }
                } 
                
            }

            setposition();

        }

        /// <summary>
        /// 穿透至进销存流水账
        /// </summary>
        /// <param name="localReport"></param>
        /// <param name="MerchandiseID"></param>
        private void drillToMerchandiseStorageDetail(Microsoft.Reporting.WinForms.LocalReport localReport, string MerchandiseID, string MerchandiseName) {

            ClassLibraryCommon.ClassWaitMessage mclassWaitMessage = new ClassLibraryCommon.ClassWaitMessage("正在装载数据，请稍候......");
            mclassWaitMessage.Show();

            ClassLibraryReport.Report.TALREFENReport.DS.DataSetMerchandiseStorageDetail ds = new ClassLibraryReport.Report.TALREFENReport.DS.DataSetMerchandiseStorageDetail();

            Microsoft.Reporting.WinForms.ReportParameter[] para = new Microsoft.Reporting.WinForms.ReportParameter[5];
            para[0] = new Microsoft.Reporting.WinForms.ReportParameter("编制单位", ClassLibraryData.ClassStaticData.SystemParameter.CompanyName);
            string date = "起始日期：" + this.DTFrom.Value.ToString("yyyy-MM-dd") + " 终止日期：" + this.DTTo.Value.ToString("yyyy-MM-dd");
            para[1] = new Microsoft.Reporting.WinForms.ReportParameter("时间段", date);
            ClassLibraryUserInfo.ClassUserInfo CUserInfo = new ClassLibraryUserInfo.ClassUserInfo(ClassLibraryData.ClassStaticData.SystemParameter.UserInfoString);
            para[2] = new Microsoft.Reporting.WinForms.ReportParameter("操作员", CUserInfo.StaffName);

            para[3] = new Microsoft.Reporting.WinForms.ReportParameter("商品内码", MerchandiseID);
            para[4] = new Microsoft.Reporting.WinForms.ReportParameter("商品名称", MerchandiseName);
            localReport.SetParameters(para);

            DataSet newds = new DataSet();
            string strError = "";

            if (ClassLibraryOperation.Report.ClassReport.LoadMerchandiseStorageDetail(ClassLibraryData.ClassStaticData.SystemParameter.ServerAddress, ClassLibraryData.ClassStaticData.SystemParameter.UserInfoString, comboBoxWarehouse.Text.Trim(), MerchandiseID, startDate, stopDate, ref newds, ref strError)) {
                for (int i = 0; i < newds.Tables[0].Rows.Count; i++) {
                    DataRow row = ds.Tables[0].NewRow();

                    for (int j = 0; j < ds.Tables[0].Columns.Count; j++) {
                        row[ds.Tables[0].Columns[j].ColumnName] = newds.Tables[0].Rows[i][ds.Tables[0].Columns[j].ColumnName];
                    }
                    ds.Tables[0].Rows.Add(row);
                }

                localReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSetMerchandiseStorageDetail_商品库存明细账均价", ds.Tables[0]));

                mclassWaitMessage.Hide();

                return;

            } else {
                mclassWaitMessage.Hide();

                strError +="\n错误代码：0801100937。加载商品库存明细账明细信息失败！";
                ClassLibraryData.ClassStaticData.ShowMessage(this, strError, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }

        }

        /// <summary>
        /// 点击返回触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void reportViewer_Back(object sender, Microsoft.Reporting.WinForms.BackEventArgs e) {
            drillDeep--;
            setposition();
        }

        private void DTTo_ValueChanged(object sender, EventArgs e) {
           
        }

        private void checkBoxShowAll_CheckedChanged(object sender, EventArgs e) {
            if (isUserOpertate) {
                if (drillDeep == 0) {
                    if (isLoadData) {
                        showDSInReport();
                    }
                } else {
                    isUserOpertate = false;
                    checkBoxShowAll.Checked = !checkBoxShowAll.Checked;
                    isUserOpertate = true;
                    ClassLibraryData.ClassStaticData.ShowMessage(this, "必须返回报表首层才可执行此操作！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void FormMerchandiseStorageSummary_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.F1) {
                e.Handled = true;
                //打开帮助
                using (ClassLibraryHelp.Help.FormHelp help = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim())) {
                    help.ShowDialog();
                }
            }
        }

    }
}
