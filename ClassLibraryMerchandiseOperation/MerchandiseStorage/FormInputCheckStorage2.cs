/*
 * Runs the entry window for one stock-taking sheet. It creates or opens the sheet header, shows
 * merchandise one category at a time, and records counted quantities through the shared
 * ClassStaticData.CheckStorage objects. On first activation it loads warehouses, staff,
 * merchandise and categories, builds the category tree by code prefix, and for an existing sheet
 * loads its header and detail, merges the detail into the grid and colours finished categories
 * green. Selecting a tree node rebuilds displayDS from the filtered merchandise list plus the
 * cached detail copy in checkStorageDetailDS, and every save or delete patches the bound grid and
 * takes a fresh copy. The header must be saved, which sets baseInfoSaved and
 * operatingCheckStorageRow, before any count is written, because every detail call indexes
 * CheckStorageDetail with that row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryData;
using ClassLibraryOperation;
using ClassLibraryOperation.MerchandiseStorage;
using ClassLibraryUserInfo;
using ClassLibraryHelp.Help;
using ClassLibraryBaseInfo.MerchandiseInfo;
using ClassLibraryBaseInfo.StaffInfo;
using ClassLibraryBaseInfo.WarehouseInfo;
using System.Threading;
using System.Data.OleDb;

namespace ClassLibraryMerchandiseOperation.MerchandiseStorage
{
    /// <summary>
    /// This form enters the counts for one stock-taking sheet: mode 0 is open-door, 1 is
    /// closed-door. The grid shows one category at a time from displayDS, and checkStorageDetailDS
    /// holds a copy of the saved detail.
    /// </summary>
    public class FormInputCheckStorage2 : Form
    {
        /// <summary>
        /// Container that owns the tool tip and both context menus created in InitializeComponent,
        /// so disposing it in Dispose releases them together.
        /// </summary>
        private IContainer components;
        private Button buttonManagementStaff;
        private Label label7;
        private TextBox textBoxCheckStorageID;
        private ComboBox comboBoxStaff;
        private Label label5;
        private Button buttonCheckCheckStorageIDDup;
        private ComboBox comboBoxWarehouse;
        private Button buttonNewCheckStorageID;
        private Label label1;
        private DateTimePicker dateTimePickerCheckDate;
        private Button buttonManagmentWarehouse;
        private Label label4;
        private Label label2;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private SplitContainer splitContainer1;
        private TreeView treeViewCategory;
        private Button buttonQuit;
        private Button buttonPrintList;
        private Button buttonCountAmount;
        private Button buttonInputAmount;
        private Button buttonClearAmount;
        private Button buttonShowReport;
        /// <summary>
        /// The grid is read-only and in full-row selection mode. Counts reach it only through code
        /// that writes cells or rebinds it, and cell writes go straight through to the bound
        /// displayDS rows.
        /// </summary>
        private DataGridView dataGridViewMerchandiseList;
        private ContextMenuStrip contextMenuStripCategory;
        private ToolStripMenuItem 打印当前类别商品列表ToolStripMenuItem;
        private ContextMenuStrip contextMenuStripMerchandise;
        private ToolStripMenuItem 输入盘点数量ToolStripMenuItem;
        private ToolStripMenuItem 删除盘点数量ToolStripMenuItem;
        private ToolStripMenuItem 删除商品基本信息ToolStripMenuItem;
        private DataGridViewTextBoxColumn 商品名称;
        private DataGridViewTextBoxColumn 账面数量;
        private DataGridViewTextBoxColumn 盘点数量;
        private DataGridViewTextBoxColumn 盈亏数量;
        private DataGridViewTextBoxColumn 商品内码;
        private StatusStrip statusStripDetail;
        private ToolStripStatusLabel toolStripStatusLabelDetail;
        private Button buttonCheckMerchandise;
        private ToolTip toolTip;
        private PictureBox pictureBoxHelp;
        private CheckBox checkBoxShowBalance;
        private Button buttonImportFromExcel;
        private LinkLabel linkLabelDownloadModel;
        private Button buttonFocusMerchandise;
        private TextBox textBoxShortName;
        /// <summary>
        /// Nothing sets this back to true, so the data load in the Activated handler runs once in
        /// the life of this form.
        /// </summary>
        private bool firstActived = true;
        /// <summary>
        /// This stays "" until the sheet has been saved or loaded.
        /// </summary>
        private string currentCheckStorageID = "";
        /// <summary>
        /// The list window that opened this form. A newly saved sheet is added to and selected in
        /// its list, and the result report is shown through it.
        /// </summary>
        private FormCheckStorage parentWindow;
        /// <summary>
        /// True once the header exists in the database, either loaded at activation or saved by
        /// SaveCheckStorageBaseInfo. The clear and report actions refuse to run while it is false,
        /// and count entry and the Excel import save the header first.
        /// </summary>
        private bool baseInfoSaved = false;
        /// <summary>
        /// This is −1 until the sheet is found, and it indexes both the sheet list and the detail
        /// list.
        /// </summary>
        private int operatingCheckStorageRow = -1;
        /// <summary>
        /// Set while ClassInterface.ResizeDataGridView runs, so the column-width handler does not
        /// start a nested resize in response to the widths it changes.
        /// </summary>
        private bool Layoutting = false;
        /// <summary>
        /// This is the result slot for FindCategoryNode; callers set it to null first.
        /// </summary>
        private TreeNode foundCategoryNode = null;
        /// <summary>
        /// A public copy of the sheet's detail rows. It has no tables until
        /// RefreshCheckStorageDetail first copies a loaded detail, and GetDisplayDS skips the merge
        /// of counts while it is still empty.
        /// </summary>
        public DataSet checkStorageDetailDS = new DataSet();
        /// <summary>
        /// Only 0 and 1 are used. SaveBaseInfo stores 1 as closed-door and anything else as
        /// open-door, and the printout shows book quantities only in mode 1.
        /// </summary>
        private int checkMode = 0;
        /// <summary>
        /// Starts empty. LoadBaseInfo replaces it with a schema-only set, and each
        /// RefreshMerchandiseList replaces it with the rows the grid is bound to, so code holding
        /// an older reference, such as the balance thread, compares tables to notice the swap.
        /// </summary>
        private DataSet displayDS = new DataSet();
        /// <summary>
        /// This holds the ID under the current cell at the last header click.
        /// </summary>
        private string keyValue = "";
        /// <summary>
        /// Green marks a category whose items are all counted. Every completion test compares
        /// ForeColor with this value alone, so any other colour reads as not finished.
        /// </summary>
        private Color checkedColor = Color.Green;
        /// <summary>
        /// The colour of an unfinished category. ClearNodeColor writes Color.Black directly, which
        /// is the same value.
        /// </summary>
        private Color unCheckedColor = Color.Black;
        /// <summary>
        /// The warehouse text is copied here on each combo change, for the balance thread.
        /// </summary>
        private string CurrentWarehouse = "";
        /// <summary>
        /// The ID found by the last successful Decode. The quick-locate code in
        /// textBoxShortName_Leave selects or appends the grid row with this ID.
        /// </summary>
        private string operatingMerchandiseID = "";
        /// <summary>
        /// The state is one of 尚未检查, 有效, 无效 or 空, and only 尚未检查 makes Leave run a lookup.
        /// </summary>
        private string merchandiseNameState = "尚未检查";
        #region 构造和析构函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="mode">0：开门盘点 1：关门盘点</param>
        /// <param name="parentWindowHandle">父窗口</param>
        /// <param name="checkStorageID">盘点表编号</param>
        public FormInputCheckStorage2(int mode, FormCheckStorage parentWindowHandle, string checkStorageID)
        {
            // The controls must exist before the lines below change the visibility of the import
            // and quick-locate controls.
            InitializeComponent();
            // An empty ID opens a new sheet. Any other value has to match a row in
            // CheckStorageListDS, which the Activated handler looks up through ShowCheckStorage.
            currentCheckStorageID = checkStorageID;
            this.parentWindow = parentWindowHandle;
            // The mode also sets the window title in the Load handler, and that title selects the
            // help topic.
            checkMode = mode;

            // The Excel import and quick-locate controls appear only for the user IDs listed here.
            // buttonImportFromExcel_Click checks its own list, so both must change together.
            ClassUserInfo UserInfo = new ClassUserInfo(ClassLibraryData.ClassStaticData.SystemParameter.UserInfoString);
            if (UserInfo.UserID.Equals("演示用户甲") || UserInfo.UserID.Equals("演示用户乙") || UserInfo.UserID.Equals("示例客户甲") 
                || UserInfo.UserID.Equals("示例客户乙") || UserInfo.UserID.Equals("示例客户丙") || UserInfo.UserID.Equals("示例客户丁"))
            {
                // The first list reveals only the import button and the template link, not the
                // quick-locate box.
                this.buttonImportFromExcel.Enabled = true;
                this.buttonImportFromExcel.Visible = true;
                this.linkLabelDownloadModel.Visible = true;
            }
            if (UserInfo.UserID.Equals("演示用户甲") || UserInfo.UserID.Equals("演示用户乙") || UserInfo.UserID.Equals("示例客户甲")
                || UserInfo.UserID.Equals("示例客户戊"))
            {
                this.buttonImportFromExcel.Enabled = true;
                this.buttonImportFromExcel.Visible = true;
                this.linkLabelDownloadModel.Visible = true;
                // This second list also reveals the quick-locate box and its button. A user in
                // both lists gets every control, and a user in neither keeps them hidden as the
                // designer left them.
                this.buttonFocusMerchandise.Visible = true;
                this.textBoxShortName.Visible = true;
                
            }
            
        }
        #endregion

        #region 界面初始化
        /// <summary>
        /// 内存释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The DataSets held in fields are left
            // to the garbage collector.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires every event handler used below. The grid's five columns
        /// bind by DataPropertyName to columns of displayDS, and the 商品内码 column is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInputCheckStorage2));
            this.buttonManagementStaff = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxCheckStorageID = new System.Windows.Forms.TextBox();
            this.comboBoxStaff = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.buttonCheckCheckStorageIDDup = new System.Windows.Forms.Button();
            this.comboBoxWarehouse = new System.Windows.Forms.ComboBox();
            this.buttonNewCheckStorageID = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimePickerCheckDate = new System.Windows.Forms.DateTimePicker();
            this.buttonManagmentWarehouse = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeViewCategory = new System.Windows.Forms.TreeView();
            this.contextMenuStripCategory = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.打印当前类别商品列表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonCheckMerchandise = new System.Windows.Forms.Button();
            this.buttonShowReport = new System.Windows.Forms.Button();
            this.checkBoxShowBalance = new System.Windows.Forms.CheckBox();
            this.buttonPrintList = new System.Windows.Forms.Button();
            this.buttonClearAmount = new System.Windows.Forms.Button();
            this.buttonCountAmount = new System.Windows.Forms.Button();
            this.buttonInputAmount = new System.Windows.Forms.Button();
            this.buttonQuit = new System.Windows.Forms.Button();
            this.dataGridViewMerchandiseList = new System.Windows.Forms.DataGridView();
            this.商品名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.账面数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.盘点数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.盈亏数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.商品内码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripMerchandise = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.输入盘点数量ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除盘点数量ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除商品基本信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStripDetail = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelDetail = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBoxHelp = new System.Windows.Forms.PictureBox();
            this.buttonImportFromExcel = new System.Windows.Forms.Button();
            this.linkLabelDownloadModel = new System.Windows.Forms.LinkLabel();
            this.textBoxShortName = new System.Windows.Forms.TextBox();
            this.buttonFocusMerchandise = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuStripCategory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMerchandiseList)).BeginInit();
            this.contextMenuStripMerchandise.SuspendLayout();
            this.statusStripDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonManagementStaff
            // 
            this.buttonManagementStaff.Font = new System.Drawing.Font("宋体", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonManagementStaff.Location = new System.Drawing.Point(872, 20);
            this.buttonManagementStaff.Name = "buttonManagementStaff";
            this.buttonManagementStaff.Size = new System.Drawing.Size(21, 20);
            this.buttonManagementStaff.TabIndex = 90;
            this.buttonManagementStaff.Text = "...";
            this.buttonManagementStaff.Click += new System.EventHandler(this.buttonManagementStaff_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(745, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 479;
            this.label7.Text = "经手人";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxCheckStorageID
            // 
            this.textBoxCheckStorageID.Location = new System.Drawing.Point(77, 20);
            this.textBoxCheckStorageID.Name = "textBoxCheckStorageID";
            this.textBoxCheckStorageID.Size = new System.Drawing.Size(132, 21);
            this.textBoxCheckStorageID.TabIndex = 0;
            this.textBoxCheckStorageID.Leave += new System.EventHandler(this.textBoxCheckStorageID_Leave);
            // 
            // comboBoxStaff
            // 
            this.comboBoxStaff.FormattingEnabled = true;
            this.comboBoxStaff.Location = new System.Drawing.Point(792, 20);
            this.comboBoxStaff.Name = "comboBoxStaff";
            this.comboBoxStaff.Size = new System.Drawing.Size(76, 20);
            this.comboBoxStaff.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 478;
            this.label5.Text = "盘点表编号";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonCheckCheckStorageIDDup
            // 
            this.buttonCheckCheckStorageIDDup.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCheckCheckStorageIDDup.ForeColor = System.Drawing.Color.Blue;
            this.buttonCheckCheckStorageIDDup.Location = new System.Drawing.Point(215, 18);
            this.buttonCheckCheckStorageIDDup.Name = "buttonCheckCheckStorageIDDup";
            this.buttonCheckCheckStorageIDDup.Size = new System.Drawing.Size(159, 23);
            this.buttonCheckCheckStorageIDDup.TabIndex = 1;
            this.buttonCheckCheckStorageIDDup.Text = "检查盘点表编号是否重复&V";
            this.buttonCheckCheckStorageIDDup.UseVisualStyleBackColor = true;
            this.buttonCheckCheckStorageIDDup.Click += new System.EventHandler(this.buttonCheckCheckStorageIDDup_Click);
            // 
            // comboBoxWarehouse
            // 
            this.comboBoxWarehouse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWarehouse.FormattingEnabled = true;
            this.comboBoxWarehouse.Location = new System.Drawing.Point(606, 20);
            this.comboBoxWarehouse.Name = "comboBoxWarehouse";
            this.comboBoxWarehouse.Size = new System.Drawing.Size(108, 20);
            this.comboBoxWarehouse.TabIndex = 3;
            this.comboBoxWarehouse.SelectedIndexChanged += new System.EventHandler(this.comboBoxWarehouse_SelectedIndexChanged);
            // 
            // buttonNewCheckStorageID
            // 
            this.buttonNewCheckStorageID.Enabled = false;
            this.buttonNewCheckStorageID.Location = new System.Drawing.Point(12, 2);
            this.buttonNewCheckStorageID.Name = "buttonNewCheckStorageID";
            this.buttonNewCheckStorageID.Size = new System.Drawing.Size(95, 23);
            this.buttonNewCheckStorageID.TabIndex = 40;
            this.buttonNewCheckStorageID.Text = "自动生成编号&A";
            this.buttonNewCheckStorageID.Visible = false;
            this.buttonNewCheckStorageID.Click += new System.EventHandler(this.buttonNewCheckStorageID_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(541, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 476;
            this.label1.Text = "店铺/仓库";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateTimePickerCheckDate
            // 
            this.dateTimePickerCheckDate.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dateTimePickerCheckDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerCheckDate.Location = new System.Drawing.Point(413, 20);
            this.dateTimePickerCheckDate.Name = "dateTimePickerCheckDate";
            this.dateTimePickerCheckDate.Size = new System.Drawing.Size(122, 21);
            this.dateTimePickerCheckDate.TabIndex = 2;
            // 
            // buttonManagmentWarehouse
            // 
            this.buttonManagmentWarehouse.Font = new System.Drawing.Font("宋体", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonManagmentWarehouse.Location = new System.Drawing.Point(718, 20);
            this.buttonManagmentWarehouse.Name = "buttonManagmentWarehouse";
            this.buttonManagmentWarehouse.Size = new System.Drawing.Size(21, 20);
            this.buttonManagmentWarehouse.TabIndex = 70;
            this.buttonManagmentWarehouse.Text = "...";
            this.buttonManagmentWarehouse.Click += new System.EventHandler(this.buttonManagmentWarehouse_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(380, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 477;
            this.label4.Text = "日期";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(428, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 17);
            this.label2.TabIndex = 480;
            this.label2.Text = "盘点表";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.textBoxCheckStorageID);
            this.groupBox1.Controls.Add(this.dateTimePickerCheckDate);
            this.groupBox1.Controls.Add(this.buttonManagementStaff);
            this.groupBox1.Controls.Add(this.buttonCheckCheckStorageIDDup);
            this.groupBox1.Controls.Add(this.comboBoxStaff);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.comboBoxWarehouse);
            this.groupBox1.Controls.Add(this.buttonManagmentWarehouse);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 31);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(973, 51);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "盘点基本信息";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.splitContainer1);
            this.groupBox2.Location = new System.Drawing.Point(12, 88);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(973, 469);
            this.groupBox2.TabIndex = 100;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "盘点详细信息";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(8, 20);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeViewCategory);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.buttonFocusMerchandise);
            this.splitContainer1.Panel2.Controls.Add(this.textBoxShortName);
            this.splitContainer1.Panel2.Controls.Add(this.buttonCheckMerchandise);
            this.splitContainer1.Panel2.Controls.Add(this.buttonShowReport);
            this.splitContainer1.Panel2.Controls.Add(this.checkBoxShowBalance);
            this.splitContainer1.Panel2.Controls.Add(this.buttonPrintList);
            this.splitContainer1.Panel2.Controls.Add(this.buttonClearAmount);
            this.splitContainer1.Panel2.Controls.Add(this.buttonCountAmount);
            this.splitContainer1.Panel2.Controls.Add(this.buttonInputAmount);
            this.splitContainer1.Panel2.Controls.Add(this.buttonQuit);
            this.splitContainer1.Panel2.Controls.Add(this.dataGridViewMerchandiseList);
            this.splitContainer1.Size = new System.Drawing.Size(959, 443);
            this.splitContainer1.SplitterDistance = 261;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // treeViewCategory
            // 
            this.treeViewCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewCategory.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.treeViewCategory.ContextMenuStrip = this.contextMenuStripCategory;
            this.treeViewCategory.HideSelection = false;
            this.treeViewCategory.HotTracking = true;
            this.treeViewCategory.Location = new System.Drawing.Point(0, 0);
            this.treeViewCategory.Name = "treeViewCategory";
            this.treeViewCategory.Size = new System.Drawing.Size(258, 441);
            this.treeViewCategory.TabIndex = 0;
            this.treeViewCategory.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewCategory_AfterSelect);
            this.treeViewCategory.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewCategory_NodeMouseClick);
            // 
            // contextMenuStripCategory
            // 
            this.contextMenuStripCategory.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.打印当前类别商品列表ToolStripMenuItem});
            this.contextMenuStripCategory.Name = "contextMenuStripCategory";
            this.contextMenuStripCategory.Size = new System.Drawing.Size(197, 26);
            // 
            // 打印当前类别商品列表ToolStripMenuItem
            // 
            this.打印当前类别商品列表ToolStripMenuItem.Name = "打印当前类别商品列表ToolStripMenuItem";
            this.打印当前类别商品列表ToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.打印当前类别商品列表ToolStripMenuItem.Text = "打印当前类别商品列表";
            this.打印当前类别商品列表ToolStripMenuItem.Click += new System.EventHandler(this.打印当前类别商品列表ToolStripMenuItem_Click);
            // 
            // buttonCheckMerchandise
            // 
            this.buttonCheckMerchandise.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCheckMerchandise.Location = new System.Drawing.Point(204, 421);
            this.buttonCheckMerchandise.Name = "buttonCheckMerchandise";
            this.buttonCheckMerchandise.Size = new System.Drawing.Size(95, 23);
            this.buttonCheckMerchandise.TabIndex = 3;
            this.buttonCheckMerchandise.Text = "盘点单个商品&S";
            this.buttonCheckMerchandise.UseVisualStyleBackColor = true;
            this.buttonCheckMerchandise.Click += new System.EventHandler(this.buttonCheckMerchandise_Click);
            // 
            // buttonShowReport
            // 
            this.buttonShowReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonShowReport.Location = new System.Drawing.Point(489, 421);
            this.buttonShowReport.Name = "buttonShowReport";
            this.buttonShowReport.Size = new System.Drawing.Size(95, 23);
            this.buttonShowReport.TabIndex = 6;
            this.buttonShowReport.Text = "查看盘点结果&W";
            this.buttonShowReport.UseVisualStyleBackColor = true;
            this.buttonShowReport.Click += new System.EventHandler(this.buttonShowReport_Click);
            // 
            // checkBoxShowBalance
            // 
            this.checkBoxShowBalance.AutoSize = true;
            this.checkBoxShowBalance.Location = new System.Drawing.Point(3, 8);
            this.checkBoxShowBalance.Name = "checkBoxShowBalance";
            this.checkBoxShowBalance.Size = new System.Drawing.Size(342, 16);
            this.checkBoxShowBalance.TabIndex = 0;
            this.checkBoxShowBalance.Text = "显示未盘点商品的账面数量（必须先在上方选择店铺/仓库）";
            this.checkBoxShowBalance.UseVisualStyleBackColor = true;
            this.checkBoxShowBalance.CheckedChanged += new System.EventHandler(this.checkBoxShowBalance_CheckedChanged);
            // 
            // buttonPrintList
            // 
            this.buttonPrintList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPrintList.Location = new System.Drawing.Point(0, 421);
            this.buttonPrintList.Name = "buttonPrintList";
            this.buttonPrintList.Size = new System.Drawing.Size(143, 23);
            this.buttonPrintList.TabIndex = 2;
            this.buttonPrintList.Text = "打印当前类别商品列表&P";
            this.buttonPrintList.UseVisualStyleBackColor = true;
            this.buttonPrintList.Click += new System.EventHandler(this.buttonPrintList_Click);
            // 
            // buttonClearAmount
            // 
            this.buttonClearAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClearAmount.Location = new System.Drawing.Point(394, 421);
            this.buttonClearAmount.Name = "buttonClearAmount";
            this.buttonClearAmount.Size = new System.Drawing.Size(95, 23);
            this.buttonClearAmount.TabIndex = 5;
            this.buttonClearAmount.Text = "删除盘点数量&D";
            this.buttonClearAmount.UseVisualStyleBackColor = true;
            this.buttonClearAmount.Click += new System.EventHandler(this.buttonClearAmount_Click);
            // 
            // buttonCountAmount
            // 
            this.buttonCountAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCountAmount.Enabled = false;
            this.buttonCountAmount.Location = new System.Drawing.Point(299, 397);
            this.buttonCountAmount.Name = "buttonCountAmount";
            this.buttonCountAmount.Size = new System.Drawing.Size(95, 23);
            this.buttonCountAmount.TabIndex = 150;
            this.buttonCountAmount.Text = "盘点数量计数&T";
            this.buttonCountAmount.UseVisualStyleBackColor = true;
            this.buttonCountAmount.Visible = false;
            this.buttonCountAmount.Click += new System.EventHandler(this.buttonCountAmount_Click);
            // 
            // buttonInputAmount
            // 
            this.buttonInputAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonInputAmount.Location = new System.Drawing.Point(299, 421);
            this.buttonInputAmount.Name = "buttonInputAmount";
            this.buttonInputAmount.Size = new System.Drawing.Size(95, 23);
            this.buttonInputAmount.TabIndex = 4;
            this.buttonInputAmount.Text = "输入盘点数量&I";
            this.buttonInputAmount.UseVisualStyleBackColor = true;
            this.buttonInputAmount.Click += new System.EventHandler(this.buttonInputAmount_Click);
            // 
            // buttonQuit
            // 
            this.buttonQuit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonQuit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonQuit.Location = new System.Drawing.Point(584, 421);
            this.buttonQuit.Name = "buttonQuit";
            this.buttonQuit.Size = new System.Drawing.Size(95, 23);
            this.buttonQuit.TabIndex = 7;
            this.buttonQuit.Text = "退出&Q";
            this.buttonQuit.UseVisualStyleBackColor = true;
            this.buttonQuit.Click += new System.EventHandler(this.buttonQuit_Click);
            // 
            // dataGridViewMerchandiseList
            // 
            this.dataGridViewMerchandiseList.AllowUserToAddRows = false;
            this.dataGridViewMerchandiseList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle1.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.dataGridViewMerchandiseList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewMerchandiseList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewMerchandiseList.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMerchandiseList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewMerchandiseList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewMerchandiseList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.商品名称,
            this.账面数量,
            this.盘点数量,
            this.盈亏数量,
            this.商品内码});
            this.dataGridViewMerchandiseList.ContextMenuStrip = this.contextMenuStripMerchandise;
            this.dataGridViewMerchandiseList.Location = new System.Drawing.Point(0, 28);
            this.dataGridViewMerchandiseList.Name = "dataGridViewMerchandiseList";
            this.dataGridViewMerchandiseList.ReadOnly = true;
            this.dataGridViewMerchandiseList.RowHeadersWidth = 11;
            this.dataGridViewMerchandiseList.RowTemplate.Height = 23;
            this.dataGridViewMerchandiseList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewMerchandiseList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewMerchandiseList.Size = new System.Drawing.Size(679, 387);
            this.dataGridViewMerchandiseList.TabIndex = 1;
            this.dataGridViewMerchandiseList.Text = "dataGridView1";
            this.dataGridViewMerchandiseList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewMerchandiseList_CellDoubleClick);
            this.dataGridViewMerchandiseList.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridViewMerchandiseList_ColumnWidthChanged);
            this.dataGridViewMerchandiseList.CurrentCellChanged += new System.EventHandler(this.dataGridViewMerchandiseList_CurrentCellChanged);
            this.dataGridViewMerchandiseList.Sorted += new System.EventHandler(this.dataGridViewMerchandiseList_Sorted);
            this.dataGridViewMerchandiseList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewMerchandiseList_KeyDown);
            this.dataGridViewMerchandiseList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dataGridViewMerchandiseList_KeyPress);
            this.dataGridViewMerchandiseList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridViewMerchandiseList_MouseDown);
            this.dataGridViewMerchandiseList.Resize += new System.EventHandler(this.dataGridViewMerchandiseList_Resize);
            // 
            // 商品名称
            // 
            this.商品名称.DataPropertyName = "商品名称";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.商品名称.DefaultCellStyle = dataGridViewCellStyle3;
            this.商品名称.HeaderText = "商品";
            this.商品名称.Name = "商品名称";
            this.商品名称.ReadOnly = true;
            this.商品名称.Width = 300;
            // 
            // 账面数量
            // 
            this.账面数量.DataPropertyName = "账面数量";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Format = "0.######";
            this.账面数量.DefaultCellStyle = dataGridViewCellStyle4;
            this.账面数量.HeaderText = "账面数量";
            this.账面数量.Name = "账面数量";
            this.账面数量.ReadOnly = true;
            // 
            // 盘点数量
            // 
            this.盘点数量.DataPropertyName = "盘点数量";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Format = "0.######";
            this.盘点数量.DefaultCellStyle = dataGridViewCellStyle5;
            this.盘点数量.HeaderText = "盘点数量";
            this.盘点数量.Name = "盘点数量";
            this.盘点数量.ReadOnly = true;
            // 
            // 盈亏数量
            // 
            this.盈亏数量.DataPropertyName = "盈亏数量";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Format = "0.######";
            this.盈亏数量.DefaultCellStyle = dataGridViewCellStyle6;
            this.盈亏数量.HeaderText = "盈亏数量";
            this.盈亏数量.Name = "盈亏数量";
            this.盈亏数量.ReadOnly = true;
            // 
            // 商品内码
            // 
            this.商品内码.DataPropertyName = "商品内码";
            this.商品内码.HeaderText = "商品内码";
            this.商品内码.Name = "商品内码";
            this.商品内码.ReadOnly = true;
            this.商品内码.Visible = false;
            this.商品内码.Width = 5;
            // 
            // contextMenuStripMerchandise
            // 
            this.contextMenuStripMerchandise.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.输入盘点数量ToolStripMenuItem,
            this.删除盘点数量ToolStripMenuItem,
            this.删除商品基本信息ToolStripMenuItem});
            this.contextMenuStripMerchandise.Name = "contextMenuStripMerchandise";
            this.contextMenuStripMerchandise.Size = new System.Drawing.Size(173, 70);
            // 
            // 输入盘点数量ToolStripMenuItem
            // 
            this.输入盘点数量ToolStripMenuItem.Name = "输入盘点数量ToolStripMenuItem";
            this.输入盘点数量ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.输入盘点数量ToolStripMenuItem.Text = "输入盘点数量";
            this.输入盘点数量ToolStripMenuItem.Click += new System.EventHandler(this.输入盘点数量ToolStripMenuItem_Click);
            // 
            // 删除盘点数量ToolStripMenuItem
            // 
            this.删除盘点数量ToolStripMenuItem.Name = "删除盘点数量ToolStripMenuItem";
            this.删除盘点数量ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.删除盘点数量ToolStripMenuItem.Text = "删除盘点数量";
            this.删除盘点数量ToolStripMenuItem.Click += new System.EventHandler(this.删除盘点数量ToolStripMenuItem_Click);
            // 
            // 删除商品基本信息ToolStripMenuItem
            // 
            this.删除商品基本信息ToolStripMenuItem.Name = "删除商品基本信息ToolStripMenuItem";
            this.删除商品基本信息ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.删除商品基本信息ToolStripMenuItem.Text = "删除商品基本信息";
            this.删除商品基本信息ToolStripMenuItem.Click += new System.EventHandler(this.删除商品基本信息ToolStripMenuItem_Click);
            // 
            // statusStripDetail
            // 
            this.statusStripDetail.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelDetail});
            this.statusStripDetail.Location = new System.Drawing.Point(0, 575);
            this.statusStripDetail.Name = "statusStripDetail";
            this.statusStripDetail.Size = new System.Drawing.Size(997, 22);
            this.statusStripDetail.TabIndex = 487;
            this.statusStripDetail.Text = "statusStrip1";
            // 
            // toolStripStatusLabelDetail
            // 
            this.toolStripStatusLabelDetail.Name = "toolStripStatusLabelDetail";
            this.toolStripStatusLabelDetail.Size = new System.Drawing.Size(56, 17);
            this.toolStripStatusLabelDetail.Text = "提示信息";
            //
            // pictureBoxHelp
            //
            this.pictureBoxHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxHelp.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxHelp.Image")));
            this.pictureBoxHelp.Location = new System.Drawing.Point(961, 8);
            this.pictureBoxHelp.Name = "pictureBoxHelp";
            this.pictureBoxHelp.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxHelp.TabIndex = 523;
            this.pictureBoxHelp.TabStop = false;
            this.pictureBoxHelp.Click += new System.EventHandler(this.pictureBoxHelp_Click);
            // 
            // buttonImportFromExcel
            //
            this.buttonImportFromExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonImportFromExcel.Enabled = false;
            this.buttonImportFromExcel.Location = new System.Drawing.Point(815, 8);
            this.buttonImportFromExcel.Name = "buttonImportFromExcel";
            this.buttonImportFromExcel.Size = new System.Drawing.Size(134, 23);
            this.buttonImportFromExcel.TabIndex = 524;
            this.buttonImportFromExcel.Text = "从Excel导入盘点结果";
            this.buttonImportFromExcel.UseVisualStyleBackColor = true;
            this.buttonImportFromExcel.Visible = false;
            this.buttonImportFromExcel.Click += new System.EventHandler(this.buttonImportFromExcel_Click);
            //
            // linkLabelDownloadModel
            //
            this.linkLabelDownloadModel.AutoSize = true;
            this.linkLabelDownloadModel.Location = new System.Drawing.Point(687, 13);
            this.linkLabelDownloadModel.Name = "linkLabelDownloadModel";
            this.linkLabelDownloadModel.Size = new System.Drawing.Size(53, 12);
            this.linkLabelDownloadModel.TabIndex = 525;
            this.linkLabelDownloadModel.TabStop = true;
            this.linkLabelDownloadModel.Text = "下载模板";
            this.linkLabelDownloadModel.Visible = false;
            this.linkLabelDownloadModel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelDownloadModel_LinkClicked);
            //
            // textBoxShortName
            //
            this.textBoxShortName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxShortName.Location = new System.Drawing.Point(338, 4);
            this.textBoxShortName.Multiline = true;
            this.textBoxShortName.Name = "textBoxShortName";
            this.textBoxShortName.Size = new System.Drawing.Size(262, 23);
            this.textBoxShortName.TabIndex = 151;
            this.textBoxShortName.Visible = false;
            this.textBoxShortName.TextChanged += new System.EventHandler(this.textBoxShortName_TextChanged);
            this.textBoxShortName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxShortName_KeyPress);
            this.textBoxShortName.Leave += new System.EventHandler(this.textBoxShortName_Leave);
            // 
            // buttonFocusMerchandise
            //
            this.buttonFocusMerchandise.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFocusMerchandise.Location = new System.Drawing.Point(607, 4);
            this.buttonFocusMerchandise.Name = "buttonFocusMerchandise";
            this.buttonFocusMerchandise.Size = new System.Drawing.Size(72, 23);
            this.buttonFocusMerchandise.TabIndex = 152;
            this.buttonFocusMerchandise.Text = "定位商品";
            this.buttonFocusMerchandise.UseVisualStyleBackColor = true;
            this.buttonFocusMerchandise.Visible = false;
            // 
            // FormInputCheckStorage2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonQuit;
            this.ClientSize = new System.Drawing.Size(997, 597);
            this.Controls.Add(this.linkLabelDownloadModel);
            this.Controls.Add(this.buttonImportFromExcel);
            this.Controls.Add(this.pictureBoxHelp);
            this.Controls.Add(this.statusStripDetail);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonNewCheckStorageID);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(934, 571);
            this.Name = "FormInputCheckStorage2";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "商品库存盘点 - 关门盘点";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FormInputCheckStorage2_HelpButtonClicked);
            this.Activated += new System.EventHandler(this.FormInputCheckStorage2_Activated);
            this.Load += new System.EventHandler(this.FormInputCheckStorage2_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormInputCheckStorage2_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.contextMenuStripCategory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMerchandiseList)).EndInit();
            this.contextMenuStripMerchandise.ResumeLayout(false);
            this.statusStripDetail.ResumeLayout(false);
            this.statusStripDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// 界面装载事件函数
        /// </summary>
        private void FormInputCheckStorage2_Load(object sender, EventArgs e)
        {
            #region 设置界面基本属性
            // The designer text is the closed-door title. This sets the title from the mode, which
            // the help windows also use.
            if (checkMode == 0)
            {
                this.Text = "商品库存盘点 - 开门盘点";
            }
            else
            {
                this.Text = "商品库存盘点 - 关门盘点";
            }
            #endregion
            // The tool tips only attach shortcut and help hints, so they do not depend on any
            // loaded data.
            SetToolTips();
        }

        /// <summary>
        /// 窗口第一次激活事件
        /// </summary>
        private void FormInputCheckStorage2_Activated(object sender, EventArgs e)
        {
            // Activated fires every time the form regains focus. firstActived limits the load to
            // the first activation, after the form is shown.
            if (firstActived)
            {
                // Collects messages from each load step, so that one box can report all of them
                // when a step fails.
                string ErrorString = "";
                // This is cleared at once, before any message box can appear. A modal box that
                // closes reactivates the form, and without this the load would start over.
                firstActived = false;
                // Layoutting stops ColumnWidthChanged from running the resize again while this
                // call changes widths.
                Layoutting = true;
                ClassInterface.ResizeDataGridView(ref dataGridViewMerchandiseList);
                Layoutting = false;
                // Without the select-staff permission the handler cannot be changed. It keeps the
                // current user's own staff name, which LoadStaffList puts into the combo.
                if (!ClassLibraryData.ClassStaticData.currentSelectStaffPermission)
                {
                    this.buttonManagementStaff.Enabled = false;
                    this.comboBoxStaff.Enabled = false;
                }
                // Paints the form before the wait window appears and the blocking loads begin on
                // the UI thread.
                this.Refresh();
                ClassWaitMessage WaitForm = new ClassWaitMessage("正在装载数据，请稍候......");
                WaitForm.Show();
                // Buttons stay disabled while data loads and are re-enabled at the end whatever
                // the outcome.
                EnableButtons(false);

                // Without the date permission the picker stays off. SaveCheckStorageBaseInfo then
                // stamps the server time, and EnableButtons leaves the picker alone.
                if (!ClassLibraryData.ClassStaticData.currentStaffModifyDatePermission)
                {
                    this.dateTimePickerCheckDate.Enabled = false;
                }

                // Order matters here. LoadBaseInfo fills the category list and the display schema.
                // The temporary category must exist before FillCategoryTree.
                // RefreshMerchandiseList needs the schema that displayDS gets in LoadBaseInfo.
                if (LoadBaseInfo(ref ErrorString))
                {
                    if (existTempCategoryMerchandise())
                    {
                        addTempCategory();
                    }

                    FillCategoryTree();

                    // An empty ID means a new sheet. SaveCheckStorageBaseInfo and
                    // textBoxCheckStorageID_Leave both recognise the placeholder text.
                    if (currentCheckStorageID == "")
                    {
                        textBoxCheckStorageID.Text = "自动生成盘点表编号";
                    }
                    else
                    {
                        // ShowCheckStorage also sets operatingCheckStorageRow, which
                        // RefreshCheckStorageDetail needs in order to pick this sheet's detail
                        // object.
                        if (ShowCheckStorage(currentCheckStorageID, ref ErrorString))
                        {
                            // An existing sheet counts as saved, so counts can be entered without
                            // saving base info again.
                            baseInfoSaved = true;
                            if (RefreshCheckStorageDetail(ref ErrorString))
                            {
                                // Colours are computed from checkStorageDetailDS, so this can only
                                // run after the detail copy exists.
                                InitTreeNodesColor();
                                // FillCategoryTree always selects a node, so SelectedNode is set
                                // here.
                                string merchandiseCategory = treeViewCategory.SelectedNode.Name;
                                // Selecting a node in FillCategoryTree already ran
                                // RefreshMerchandiseList through AfterSelect, while
                                // checkStorageDetailDS still had no tables, so that grid showed no
                                // counts. This second call merges the loaded detail.
                                RefreshMerchandiseList(merchandiseCategory);
                            }
                            else
                            {
                                ClassStaticData.ShowMessage(this, ErrorString, "装载盘点表详细列表失败",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        else
                        {
                            ClassStaticData.ShowMessage(this, ErrorString, "装载盘点表失败",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                else
                {
                    ClassStaticData.ShowMessage(this, ErrorString, "装载数据失败",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                WaitForm.Hide();
                EnableButtons(true);
                // For a new sheet, focus goes to the warehouse combo when the placeholder ID is
                // showing. The ID box is focused only when LoadBaseInfo failed and the text was
                // never set.
                if (currentCheckStorageID == "")
                {
                    if (textBoxCheckStorageID.Text == "")
                    {
                        textBoxCheckStorageID.Focus();
                    }
                    else
                    {
                        comboBoxWarehouse.Focus();
                    }
                }
                else
                {
                    // DisableBaseInfo comes after EnableButtons(true), which would otherwise turn
                    // the ID check, warehouse and staff buttons back on for an existing sheet. It
                    // runs even when loading the sheet failed.
                    DisableBaseInfo();
                    dataGridViewMerchandiseList.Focus();
                }
            }
        }

        /// <summary>
        /// 判断是否有临时商品
        /// </summary>
        /// <returns>存在临时商品</returns>
        private bool existTempCategoryMerchandise()
        {
            bool exist = false;

            // Merchandise filed under code 0000 is what makes the temporary category appear in the
            // tree.
            DataRow[] tempCate = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Select("商品类别='0000'");
            // Any match is enough, whether or not the item is still in business, because the
            // filter tests only the category code.
            if (tempCate.Length > 0)
                exist = true;

            return exist;
        }


        /// <summary>
        /// 当商品列表存在 临时商品类别和商品的时候 重新写入商品类别数据集
        /// </summary>
        private void addTempCategory()
        {
            // CategoryListDS is shared, so the temporary category row is added only when missing.
            // Opening the form again would otherwise add a duplicate.
            DataRow[] tempCate = ClassStaticData.MerchandiseInfo.CategoryListDS.Tables[0].Select("类别编号='0000'");
            if (tempCate.Length == 0)
            {
                // The new row sets only these four columns, so any other columns of CategoryListDS
                // keep their defaults.
                DataRow drNewRow = ClassStaticData.MerchandiseInfo.CategoryListDS.Tables[0].NewRow();
                drNewRow["类别编号"] = "0000";
                drNewRow["商品类别"] = "临时新增商品";
                drNewRow["说明"] = "";
                drNewRow["分类全称"] = "临时新增商品";

                // The row joins the static category table and stays there after this form closes.
                // FillCategoryTree then places it by its code like any other category.
                ClassStaticData.MerchandiseInfo.CategoryListDS.Tables[0].Rows.Add(drNewRow);
            }
        }
        #endregion

        #region 界面常规修饰
        /// <summary>
        /// 设置按钮功能提示
        /// </summary>
        /// <returns></returns>
        private void SetToolTips()
        {
            // The Alt letters in these tips repeat the & mnemonics in the button texts set in
            // InitializeComponent, so the two must be kept in step.
            toolTip.SetToolTip(this.buttonCheckCheckStorageIDDup, " Alt+V ");
            toolTip.SetToolTip(this.buttonPrintList, " Alt+P ");
            toolTip.SetToolTip(this.buttonCheckMerchandise, " Alt+S ");
            toolTip.SetToolTip(this.buttonInputAmount, " Alt+I ");
            toolTip.SetToolTip(this.buttonClearAmount, " Alt+D ");
            toolTip.SetToolTip(this.buttonShowReport, " Alt+W ");
            toolTip.SetToolTip(this.buttonQuit, " Alt+Q ");
            toolTip.SetToolTip(this.buttonManagementStaff, " 选择或管理员工 ");
            toolTip.SetToolTip(this.buttonManagmentWarehouse, " 选择或管理店铺/仓库 ");
            toolTip.SetToolTip(pictureBoxHelp, " 查看与本功能相关的视屏教学 "); 
        }


        /// <summary>
        /// 装载一份特定的盘点表，并显示出来
        /// </summary>
        /// <param name="checkStorageID">盘点表编号</param>
        /// <param name="errorMessage">输出参数，操作的成功与失败以及失败的原因</param>
        /// <returns>装载是否成功：true：成功；false：不成功</returns>
        private bool ShowCheckStorage(string checkStorageID, ref string errorMessage)
        {
            bool Successful = false;
            // The result is −1 when the ID is not in CheckStorageListDS.
            this.operatingCheckStorageRow = GetRowNumber(checkStorageID);
            // The ID is shown even when the lookup fails, so the box holds the requested number
            // either way.
            textBoxCheckStorageID.Text = checkStorageID;
            int CurrentRowIndex = this.operatingCheckStorageRow;
            if (CurrentRowIndex >= 0)
            {
                // This parses the string form of the stored value, so it depends on the current
                // culture's date format round-tripping.
                this.dateTimePickerCheckDate.Value = DateTime.Parse(ClassStaticData.CheckStorage.CheckStorageListDS.Tables[0].Rows[CurrentRowIndex]["盘点日期"].ToString());
                // The warehouse and handler are put into the combos by ClassData.SetText, using
                // the names stored with the sheet.
                string Warehouse = ClassStaticData.CheckStorage.CheckStorageListDS.Tables[0].Rows[CurrentRowIndex]["仓库"].ToString();
                ClassData.SetText(ref this.comboBoxWarehouse, Warehouse);

                string Staff = ClassStaticData.CheckStorage.CheckStorageListDS.Tables[0].Rows[CurrentRowIndex]["经手人"].ToString();
                ClassData.SetText(ref this.comboBoxStaff, Staff);
                Successful = true;
            }
            else
            {
                // errorMessage is appended to, so any earlier text from the caller stays in front
                // of this message.
                errorMessage = errorMessage + "不能装载指定的盘点表。";
            }
            return Successful;
        }


        /// <summary>
        /// 根据给定的盘点表编号，在DataSet中查找它的行号
        /// </summary>
        /// <param name="CheckStorageID">盘点表编号</param>
        /// <returns>行号，如果没有找到返回-1</returns>
        private int GetRowNumber(string CheckStorageID)
        {
            int RowNumber = -1;
            for (int RowIndex = 0; RowIndex < ClassStaticData.CheckStorage.CheckStorageListDS.Tables[0].Rows.Count; RowIndex++)
            {
                // The match ignores case and surrounding spaces, and the first match wins.
                if (CheckStorageID.Trim().ToUpper() == ClassStaticData.CheckStorage.CheckStorageListDS.Tables[0].Rows[RowIndex]["盘点表编号"].ToString().Trim().ToUpper())
                {
                    RowNumber = RowIndex;
                    break;
                }
            }
            // Example: "pd0012 " and a stored "PD0012" both become "PD0012" and match. An empty
            // sheet list returns −1 without entering the loop.
            return RowNumber;
        }


        /// <summary>
        /// 使基本资料的输入不能修改
        /// </summary>
        private void DisableBaseInfo()
        {
            // Locks every header control, the hidden number button included. EnableButtons runs
            // only in the Activated handler, before this, so once locked the header stays locked
            // for the life of the form.
            this.textBoxCheckStorageID.Enabled = false;
            this.buttonCheckCheckStorageIDDup.Enabled = false;
            this.buttonNewCheckStorageID.Enabled = false;
            this.comboBoxWarehouse.Enabled = false;
            this.buttonManagmentWarehouse.Enabled = false;
            this.comboBoxStaff.Enabled = false;
            this.buttonManagementStaff.Enabled = false;
            this.dateTimePickerCheckDate.Enabled = false;
        }


        /// <summary>
        /// 使按钮有效和失效
        /// </summary>
        /// <param name="state"></param>
        private void EnableButtons(bool state)
        {
            // Controls gated by a permission are toggled only while the permission is held. So
            // EnableButtons(true) never turns on a control that a missing permission turned off.
            if (ClassLibraryData.ClassStaticData.currentStaffModifyDatePermission)
            {
                this.dateTimePickerCheckDate.Enabled = state;
            }
            // The ID box and both combos are not toggled here, so they stay as they were while
            // data loads.
            this.buttonCheckCheckStorageIDDup.Enabled = state;
            this.buttonClearAmount.Enabled = state;
            this.buttonCountAmount.Enabled = state;
            this.buttonCheckMerchandise.Enabled = state;
            this.buttonInputAmount.Enabled = state;
            if (ClassLibraryData.ClassStaticData.currentSelectStaffPermission)
            {
                this.buttonManagementStaff.Enabled = state;
            }
            this.buttonManagmentWarehouse.Enabled = state;
            this.buttonNewCheckStorageID.Enabled = state;
            this.buttonPrintList.Enabled = state;
            this.buttonQuit.Enabled = state;
            this.buttonShowReport.Enabled = state;
        }

        /// <summary>
        /// 填充商品分类树
        /// </summary>
        private void FillCategoryTree()
        {
            // Categories nest by code prefix in row order, so a parent code must come before its
            // children. With "01", "0101", "010102" in that order, 0101 goes under 01 and 010102
            // under 0101. If "0101" comes first, "01" becomes its sibling under the root.
            treeViewCategory.Nodes.Clear();
            // The root's name and text are both the fixed root name. RefreshMerchandiseList and
            // PrintMerchandiselistToCheck test for that name to mean all categories.
            TreeNode RootNode = new TreeNode();
            RootNode.Name = ClassStaticData.merchandiseTreeRootNodeName;
            RootNode.Text = ClassStaticData.merchandiseTreeRootNodeName;
            treeViewCategory.Nodes.Add(RootNode);
            // Rows are inserted in table order. The temporary 0000 row is placed like any other,
            // and nests under a node only if that node's code is a prefix of 0000.
            for (int RowIndex = 0; RowIndex < ClassStaticData.MerchandiseInfo.CategoryListDS.Tables[0].Rows.Count; RowIndex++)
            {
                string CategoryName = ClassStaticData.MerchandiseInfo.CategoryListDS.Tables[0].Rows[RowIndex]["商品类别"].ToString();
                string CategoryCode = ClassStaticData.MerchandiseInfo.CategoryListDS.Tables[0].Rows[RowIndex]["类别编号"].ToString();
                InsertIntoMerchandiseTree(RootNode, CategoryName, CategoryCode);
            }
            // Only the root is expanded, so deeper levels stay collapsed until the user opens
            // them.
            treeViewCategory.Nodes[0].Expand();
            // The first category is selected so the grid starts filled; the root is used when
            // there are no categories.
            if (treeViewCategory.Nodes[0].Nodes.Count > 0)
            {
                // Setting SelectedNode raises AfterSelect, which rebuilds the grid and runs the
                // balance handler again for this node.
                treeViewCategory.SelectedNode = treeViewCategory.Nodes[0].Nodes[0];
            }
            else
            {
                treeViewCategory.SelectedNode = treeViewCategory.Nodes[0];
            }
        }

        /// <summary>
        /// 将商品分类插入分类树中相应的位置
        /// </summary>
        /// <param name="parentNode">父节点</param>
        /// <param name="categoryName">类别名称</param>
        /// <param name="categoryCode">类别编号</param>
        private void InsertIntoMerchandiseTree(TreeNode parentNode, string categoryName, string categoryCode)
        {
            // This is a shortcut for the first category under an empty root; the loop below would
            // reach the same result.
            if (parentNode.Text == ClassStaticData.merchandiseTreeRootNodeName && parentNode.Nodes.Count == 0)
            {
                TreeNode FirstNode = new TreeNode();
                FirstNode.Name = categoryCode;
                FirstNode.Text = categoryName;
                parentNode.Nodes.Add(FirstNode);
                return;
            }

            bool Found = false;
            foreach (TreeNode Node in parentNode.Nodes)
            {
                string NodeCode = Node.Name;
                // IndexOf(...) == 0 is a prefix test. The first child whose code prefixes
                // categoryCode takes the new node, so sibling codes that prefix one another depend
                // on insertion order.
                if (categoryCode.IndexOf(NodeCode) == 0)
                {
                    Found = true;
                    // The recursion keeps descending while prefixes match. For code 0203 with an
                    // existing 02 and no child of 02 that prefixes 0203, it enters 02 and adds the
                    // new node there.
                    InsertIntoMerchandiseTree(Node, categoryName, categoryCode);
                    break;
                }
            }
            if (!Found)
            {
                // With no prefixing child, the node becomes a direct child of parentNode, and
                // later codes it prefixes will nest under it.
                TreeNode NewNode = new TreeNode();
                NewNode.Name = categoryCode;
                NewNode.Text = categoryName;
                parentNode.Nodes.Add(NewNode);
            }
        }
        #endregion

        #region 员工
        /// <summary>
        /// 装载员工基本信息
        /// </summary>
        /// <param name="errorMessage">保存错误信息</param>
        /// <returns>是否装载成功</returns>
        private bool LoadStaffList(ref string errorMessage)
        {
            bool Successful = false;
            // Unlike LoadWarehouseList, this shows the error itself as well as appending it to
            // errorMessage.
            if (ClassStaticData.Staff.Load(ref errorMessage))
            {
                // The combo is refilled on every call, so the reload after the staff dialog picks
                // up new or renamed staff.
                ClassStaticData.Staff.FillComboBox(ref this.comboBoxStaff, 1);
                ClassUserInfo UserInfo = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
                // The current user's staff name is the default handler.
                this.comboBoxStaff.Text = UserInfo.StaffName;
                Successful = true;
            }
            else
            {
                // When this is reached from the Activated handler, the same text is shown again by
                // that handler's 装载数据失败 box.
                errorMessage = errorMessage + "错误代码：0712051829。装载员工信息列表失败。\n";
                ClassStaticData.ShowMessage(this, errorMessage, "装载员工信息列表失败",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return Successful;
        }
        #endregion

        #region 仓库
        /// <summary>
        /// 装载仓库列表
        /// </summary>
        /// <param name="errorMessage">错误返回信息</param>
        /// <returns>装载成功或失败</returns>
        private bool LoadWarehouseList(ref string errorMessage)
        {
            bool Loaded = false;

            // Warehouse.Load runs on every call, so the list reflects changes made in the
            // warehouse dialog.
            if (ClassStaticData.Warehouse.Load(ref errorMessage))
            {
                ClassStaticData.Warehouse.FillComboBox(ref comboBoxWarehouse);
                // The first item is a placeholder, so two items mean one real store, which is
                // preselected. Otherwise the placeholder stays selected.
                if (comboBoxWarehouse.Items.Count == 2)  // 只有一个店铺和一个“- 请输入或选择 -”
                {
                    comboBoxWarehouse.SelectedIndex = 1;
                }
                else if (comboBoxWarehouse.Items.Count > 0)
                {
                    // With no real store, or with several, index 0 is the placeholder. CheckData
                    // then refuses to save until a real store is picked.
                    comboBoxWarehouse.SelectedIndex = 0;
                }
                Loaded = true;
            }
            else
            {
                errorMessage = errorMessage + "错误代码：0712051830。装载店铺/仓库信息列表失败。\n";
            }
            return Loaded;
        }
        #endregion

        #region 基本信息
        /// <summary>
        /// 装载输入界面需要的基本信息
        /// </summary>
        /// <param name="errorMessage"></param>
        /// <returns>装载成功或失败</returns>
        private bool LoadBaseInfo(ref string errorMessage)
        {
            bool successful = true;
            // Each step runs only when the one before it succeeded, and messages pile up in
            // errorMessage.
            successful = LoadWarehouseList(ref errorMessage);
            if (successful)
            {
                successful = LoadStaffList(ref errorMessage);
            }
            if (successful)
            {
                // The merchandise list comes through MerchandiseListLoadIncremental on the local
                // cache connection. Decode calls the same method again before each quick-locate
                // lookup.
                successful = ClassStaticData.MerchandiseInfo.MerchandiseListLoadIncremental(
                    ClassStaticData.LocalCacheConnectionString, "是", ref errorMessage);
            }
            if (successful)
            {
                // Categories load after merchandise. The Activated handler then adds the temporary
                // category to the loaded table when it is needed.
                successful = ClassStaticData.MerchandiseInfo.CategoryListLoad(ref errorMessage);
            }
            if (successful)
            {
                // Loading the detail of an empty ID yields the display schema that GetDisplayDS
                // clones. Failure here shows only as text in errorMessage, so it must be empty
                // when this step starts.
                displayDS = ClassStaticData.CheckStorage.LoadCheckStorageDetail("", ref errorMessage);
                if (errorMessage != "")
                {
                    // Success here is judged only by errorMessage, which the earlier steps leave
                    // empty when they succeed.
                    successful = false;
                }
            }
            return successful;
        }
        #endregion

        /// <summary>
        /// Raised both by user clicks and by code that sets SelectedNode: FillCategoryTree,
        /// SelectCategory and the node-click handler.
        /// </summary>
        private void treeViewCategory_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The rebuilt list has no fetched balances, so the checkbox handler runs again to
            // refill them.
            string merchandiseCategory = e.Node.Name;
            // e.Node.Name is the category code, or the root name for the whole tree.
            RefreshMerchandiseList(merchandiseCategory);
            this.checkBoxShowBalance_CheckedChanged(null, null);
        }

        #region 商品列表
        /// <summary>
        /// 刷新商品列表
        /// </summary>
        /// <param name="categoryName"></param>
        public void RefreshMerchandiseList(string categoryName)
        {
            // The root node stands for all categories and is passed on as "%".
            if (categoryName == ClassStaticData.merchandiseTreeRootNodeName)
            {
                categoryName = "%";
            }

            // GetDisplayDS on the next line takes its rows from MerchandiseListDSByFilter, which
            // this call is relied on to fill for the category.
            ClassLibraryData.ClassStaticData.MerchandiseInfo.GetMerchandiseListDSByCategory("是", categoryName);
            this.displayDS = GetDisplayDS(ClassStaticData.MerchandiseInfo.MerchandiseListDSByFilter, this.checkStorageDetailDS);
            this.displayDS = ClassStaticData.MerchandiseInfo.RebuildMerchandiseName(this.displayDS, ClassStaticData.SystemParameter.MerchandiseNameMode);
            
            // Columns bind by DataPropertyName, so displayDS must keep those names. The hidden
            // 商品内码 column is what every row lookup in this form reads.
            dataGridViewMerchandiseList.AutoGenerateColumns = false;
            // Binding replaces the grid's rows and its current cell, so the status text and the
            // row tints are redone right after.
            dataGridViewMerchandiseList.DataSource = displayDS;
            dataGridViewMerchandiseList.DataMember = displayDS.Tables[0].TableName;
            RefreshTipMessage();
            // The tints are set on grid rows by position, so they can only be applied once the new
            // rows are bound.
            SetBackgroundColor();
        }


        /// <summary>
        /// 设置背景颜色
        /// </summary>
        private void SetBackgroundColor()
        {
            for (int Row = 0; Row < this.dataGridViewMerchandiseList.RowCount; Row++)
            {
                // Every fifth row is tinted: rows 5, 10 and 15, which are indexes 4, 9 and 14. The
                // per-row style overrides the alternating-row colour.
                if ((Row + 1) % 5 == 0)
                {
                    this.dataGridViewMerchandiseList.Rows[Row].DefaultCellStyle.BackColor = Color.LightGoldenrodYellow;
                }
            }
        }

        /// <summary>
        /// 根据分类商品信息生成显示用的商品列表，
        /// 并且检查其中的商品是否已经输入盘点数量
        /// </summary>
        /// <param name="merchandiseListDS">包含有分类商品信息的数据集</param>
        /// <param name="checkStorageDetailDS">盘点表详细信息数据集</param>
        /// <returns>显示盘点列表的数据集</returns>
        private DataSet GetDisplayDS(DataSet merchandiseListDS, DataSet checkStorageDetailDS)
        {
            DataSet displayDS = new DataSet();
            // Only the schema of the current this.displayDS is cloned, so LoadBaseInfo must have
            // filled it before the first call. The local displayDS hides the field of the same
            // name.
            displayDS = this.displayDS.Clone();

            if (merchandiseListDS.Tables.Count > 0)
            {
                int RowCount = merchandiseListDS.Tables[0].Rows.Count;
                if (RowCount > 0)
                {
                    // 商品全称 is added to the shared filtered table once, detected by the name of the
                    // last column. If a later change appends another column after it, this test
                    // fails and Columns.Add throws on the duplicate name.
                    if (merchandiseListDS.Tables[0].Columns[merchandiseListDS.Tables[0].Columns.Count - 1].ColumnName != "商品全称")
                    {
                        DataColumn Column = new DataColumn("商品全称", System.Type.GetType("System.String"));
                        merchandiseListDS.Tables[0].Columns.Add(Column);

                        for (int RowIndex = 0; RowIndex < RowCount; RowIndex++)
                        {
                            string merchandiseID = merchandiseListDS.Tables[0].Rows[RowIndex]["商品内码"].ToString();
                            // Names are stored in the shared table, so later display rows read
                            // 商品全称 without calling GetMerchandiseShowName again for that table.
                            merchandiseListDS.Tables[0].Rows[RowIndex]["商品全称"] = ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(merchandiseID);
                        }
                    }

                    // Only items still in business and not service-type are listed, sorted by full
                    // name. Printing uses the same filter.
                    DataRow[] MerchandiseRows = merchandiseListDS.Tables[0].Select("是否正在经营='是' AND 服务类商品<>'是'", "商品全称 ASC");
                    for (int RowIndex = 0; RowIndex < MerchandiseRows.Length; RowIndex++)
                    {
                        string MerchandiseID = MerchandiseRows[RowIndex]["商品内码"].ToString();
                        string UnitName = MerchandiseRows[RowIndex]["计量单位"].ToString();
                        string MerchandiseName = MerchandiseRows[RowIndex]["商品全称"].ToString();
                        string BarCode = MerchandiseRows[RowIndex]["条形码"].ToString();

                        // NewRow uses the schema cloned from the detail load of an empty ID, so
                        // every column written below must exist in that schema.
                        DataRow NewRow = displayDS.Tables[0].NewRow();
                        NewRow["商品内码"] = MerchandiseID;
                        NewRow["商品名称"] = MerchandiseName;
                        NewRow["条形码"] = BarCode;

                        // Rows not on the sheet keep DBNull in 盘点数量. HideBalance, GetBalance,
                        // AllMerchandiseChecked and DeleteCheckStorageMerchandises all read that
                        // null as "not yet counted", so an uncounted item must stay null, never
                        // zero.
                        if (checkStorageDetailDS.Tables.Count > 0)
                        {
                            //已经盘点过的商品要显示盘点表中的账面数量和盘点数量

                            string MerchandiseFilter = "商品内码='" + MerchandiseID + "'";
                            DataRow[] checkedRows = checkStorageDetailDS.Tables[0].Select(MerchandiseFilter);
                            if (checkedRows.Length > 0)
                            {
                                // A counted row takes its book and surplus figures from the sheet,
                                // so the book quantity shown is the one fixed when it was counted,
                                // not today's balance. HideBalance and the balance thread leave
                                // such rows alone.
                                NewRow["账面数量"] = checkedRows[0]["账面数量"];
                                NewRow["盘点数量"] = checkedRows[0]["盘点数量"];
                                NewRow["盈亏数量"] = checkedRows[0]["盈亏数量"];
                                NewRow["盘点状态"] = checkedRows[0]["盘点状态"];
                                NewRow["记账状态"] = checkedRows[0]["记账状态"];
                            }
                        }
                        
                        displayDS.Tables[0].Rows.Add(NewRow);
                    }
                }
            }
            return displayDS;
        }

        /// <summary>
        /// 商品列表列宽修改时
        /// </summary>
        private void dataGridViewMerchandiseList_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // ResizeDataGridView changes widths itself, which raises this event again; the flag
            // stops the recursion.
            if (!this.Layoutting)
            {
                this.Layoutting = true;
                ClassInterface.ResizeDataGridView(ref this.dataGridViewMerchandiseList);
                this.Layoutting = false;
            }
        }

        /// <summary>
        /// 商品列表改变大小时
        /// </summary>
        private void dataGridViewMerchandiseList_Resize(object sender, EventArgs e)
        {
            // The resize is skipped while minimized. The flag is set so the width changes made
            // here do not run the column-width handler again.
            if (this.WindowState != FormWindowState.Minimized)
            {
                this.Layoutting = true;
                ClassInterface.ResizeDataGridView(ref this.dataGridViewMerchandiseList);
                this.Layoutting = false;
            }
        }

        /// <summary>
        /// 双击商品列表
        /// </summary>
        private void dataGridViewMerchandiseList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is −1 for a header double-click. The Enabled test keeps this inactive while
            // data loads.
            if (e.RowIndex >= 0 && this.buttonInputAmount.Enabled)
            {
                // The handler is called directly. sender and e are passed through, and the handler
                // does not read them.
                this.buttonInputAmount_Click(sender, e);
            }
        }
        #endregion
        /// <summary>
        /// 保存盘点基本信息
        /// </summary>
        /// <returns>保存成功或失败</returns>
        private bool SaveCheckStorageBaseInfo()
        {
            bool Successful = false;
            string ErrorString = "";
            // With the placeholder text, the placeholder itself is checked as an ID. It passes
            // unless a sheet already has that number, and a real number is generated further down.
            if (CheckData(ref ErrorString))
            {
                string Warehouse = this.comboBoxWarehouse.Text.Trim();
                if (Warehouse == "- 请选择 -" || Warehouse == "- 请输入或选择 -")
                {
                    Warehouse = "";
                }
                // The user must confirm because DisableBaseInfo locks the date, warehouse and
                // handler once the sheet is saved.
                if (ClassStaticData.ShowMessage(this, "盘点表一旦保存并开始盘点就不能再修改盘点时间、店铺/仓库和经手人了，请您确认您要盘点的店铺/仓库是“" + Warehouse + "”。",
                    "请确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    string CheckStorageID = this.textBoxCheckStorageID.Text.Trim();
                    DateTime CheckStorageDate = this.dateTimePickerCheckDate.Value;
                    string Staff = this.comboBoxStaff.Text.Trim();
                    if (Staff == "" || Staff == "- 请输入或选择 -" || Staff == "- 请选择 -")
                    {
                        // An empty or placeholder handler is saved under a fixed name.
                        Staff = " 未知经手人";
                    }

                    // Repaints the form before the wait window appears and the database work
                    // blocks the UI thread.
                    this.Refresh();
                    ClassWaitMessage WaitForm = new ClassWaitMessage("正在保存数据，请稍候......");
                    WaitForm.Show();

                    // Without the date permission, the saved date is the server's current time. It
                    // is written back into the picker, so the screen shows the date that is saved.
                    if (!ClassLibraryData.ClassStaticData.currentStaffModifyDatePermission)
                    {
                        this.dateTimePickerCheckDate.Value = ClassLibraryData.ClassStaticData.GetServerDateTime();
                        CheckStorageDate = this.dateTimePickerCheckDate.Value;
                    }
                    // The placeholder text asks for a generated number. On failure the text goes
                    // back to the placeholder, which makes the test below skip the save.
                    if (CheckStorageID == "自动生成盘点表编号")
                    {
                        // Success is judged by ErrorString staying empty, not by the returned ID.
                        // ErrorString is still empty here because CheckData passed.
                        CheckStorageID = ClassStaticData.CheckStorage.GetNewCheckStorageID(ref ErrorString);
                        if (ErrorString == "")
                        {
                            textBoxCheckStorageID.Text = CheckStorageID;
                        }
                        else
                        {
                            textBoxCheckStorageID.Text = "自动生成盘点表编号";
                            CheckStorageID = "自动生成盘点表编号";
                            WaitForm.Hide();
                            ClassStaticData.ShowMessage(this, ErrorString, "获得盘表单编号失败",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            textBoxCheckStorageID.SelectAll();
                            textBoxCheckStorageID.Focus();
                        }
                    }

                    if (CheckStorageID != "自动生成盘点表编号")
                    {
                        if (SaveBaseInfo(CheckStorageID, CheckStorageDate, Warehouse, Staff, ref ErrorString))
                        {
                            // The parent's list gains and selects the new sheet before this form
                            // locks its base info.
                            this.parentWindow.AddDS(CheckStorageID);
                            this.parentWindow.SelectRow(CheckStorageID);
                            // From here on, textBoxCheckStorageID_Leave no longer rewrites the ID,
                            // because it acts only while currentCheckStorageID is empty.
                            this.currentCheckStorageID = CheckStorageID;
                            Successful = true;
                            // Callers also assign the return value to baseInfoSaved, and both
                            // writes agree.
                            this.baseInfoSaved = true;
                            this.DisableBaseInfo();
                            WaitForm.Hide();
                        }
                        else
                        {
                            WaitForm.Hide();
                            ClassStaticData.ShowMessage(this, ErrorString, "保存盘点基本信息失败",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // An error that mentions PRIMARY is taken as a duplicate sheet number.
                            // The field returns to the placeholder and is unlocked, so a new
                            // number is generated next time.
                            if (ErrorString.IndexOf("PRIMARY") >= 0)
                            {
                                textBoxCheckStorageID.Text = "自动生成盘点表编号";
                                textBoxCheckStorageID.Enabled = true;
                                textBoxCheckStorageID.SelectAll();
                                textBoxCheckStorageID.Focus();
                            }
                        }
                    }
                }
            }
            else
            {
                ClassStaticData.ShowMessage(this, ErrorString, "保存盘点基本信息失败",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Returns false when the checks fail, the user answers No, number generation fails or
            // the insert fails. Only a completed insert returns true.
            return Successful;
        }

        /// <summary>
        /// 保存盘点基本信息
        /// </summary>
        /// <param name="CheckStorageID">盘点表编号</param>
        /// <param name="CheckStorageDate">盘点时间</param>
        /// <param name="Warehouse">仓库</param>
        /// <param name="Staff">经手人</param>
        /// <param name="ErrorMessage">输出参数，错误信息</param>
        /// <returns>成功或失败</returns>
        private bool SaveBaseInfo(string CheckStorageID, DateTime CheckStorageDate,
            string Warehouse, string Staff, ref string ErrorMessage)
        {
            bool Successful = false;
            // The mode is stored as text: 1 gives 关门盘点, and any other value gives 开门盘点.
            string CheckMode = "开门盘点";
            if (checkMode == 1)
            {
                CheckMode = "关门盘点";
            }
            // Add receives the mode as text together with the header fields. ErrorMessage carries
            // back the database error text, which SaveCheckStorageBaseInfo tests for PRIMARY.
            if (ClassStaticData.CheckStorage.Add(CheckStorageID, CheckStorageDate, CheckMode,
                Warehouse, Staff, ref ErrorMessage))
            {
                Successful = true;
                // The new sheet's row must be found before RefreshCheckStorageDetail, which
                // indexes CheckStorageDetail with it.
                this.operatingCheckStorageRow =
                    GetRowNumber(CheckStorageID);
                // The return value reflects the Add alone. A failed detail load leaves its text in
                // ErrorMessage while the method still returns true.
                RefreshCheckStorageDetail(ref ErrorMessage);
            }
            return Successful;
        }

        /// <summary>
        /// 检查盘点表编号是否与数据库中已有的编号重复
        /// </summary>
        /// <param name="CheckStorageID">要检查的盘点表编号</param>
        /// <param name="ErrorMessage">输出参数，包含检查出现的错误</param>
        /// <returns>返回是否可以使用此盘点表编号：
        /// true-可用；
        /// false-不可用。</returns>
        private bool CheckStorageIDDup(string CheckStorageID, ref string ErrorMessage)
        {
            bool Successful = false;

            // This returns true only for a non-empty ID of allowed length that is not yet used.
            // Problems are appended to ErrorMessage.
            if (CheckStorageID != "")
            {
                // Success is read from ErrorMessage staying empty, so callers pass an empty
                // string. Any text already in it would make a valid ID look rejected.
                ClassData.CheckStringLength(CheckStorageID, 20, "盘点表编号", ref ErrorMessage);
                if (ErrorMessage == "")
                {
                    // The lookup uses the text exactly as the caller passed it. This method does
                    // not add the PD prefix.
                    bool Dup = ClassStaticData.CheckStorage.CheckStorageIDExist(CheckStorageID, ref ErrorMessage);
                    if (ErrorMessage == "")
                    {
                        if (Dup)
                        {
                            ErrorMessage = ErrorMessage + "盘点表编号 “" + CheckStorageID + "” 已经存在，" +
                                "请重新输入一个盘点表编号，或让系统自动生成一个盘点表编号。\n";
                        }
                        else
                        {
                            Successful = true;
                        }
                    }
                }
            }
            else
            {
                ErrorMessage = ErrorMessage + "盘点表编号不能为空，" +
                    "请输入一个盘点表编号或自动生成盘点表编号。\n";
            }

            return Successful;
        }

        /// <summary>
        /// 检查界面输入数据是否有错误
        /// </summary>
        /// <param name="ErrorMessage"></param>
        /// <returns>true：检查通过；false：检查出错</returns>
        private bool CheckData(ref string ErrorMessage)
        {
            bool DataCorrect = true;
            string ErrorString = "";
            string CheckStorageID = this.textBoxCheckStorageID.Text.Trim();

            #region 检查盘点表编号
            // The length is checked again inside CheckStorageIDDup. This first check keeps an
            // over-long ID away from the database lookup.
            ClassData.CheckStringLength(CheckStorageID, 20, "盘点表编号", ref ErrorString);
            // If the length check has already failed, the duplicate lookup is skipped and the
            // length message stands alone.
            if (ErrorString == "")
            {
                if (!CheckStorageIDDup(CheckStorageID, ref ErrorString))
                {
                    DataCorrect = false;
                }
            }
            #endregion

            #region 检查仓库编号
            // Only the two placeholder texts are rejected. An empty text, as when the list has no
            // items, passes this check.
            string Warehouse = this.comboBoxWarehouse.Text.Trim();
            if (Warehouse == "- 请选择 -" || Warehouse == "- 请输入或选择 -")
            {
                ErrorString = ErrorString + "“店铺/仓库”不能为空。\n";
            }
            #endregion

            #region 检查经手人

            string Staff = this.comboBoxStaff.Text.Trim();
            // The placeholder counts as empty, and an empty handler is allowed here.
            if (Staff == "- 请输入或选择 -" || Staff == "- 请选择 -")
            {
                Staff = "";
            }
            // An over-long handler name is reported here. SaveCheckStorageBaseInfo later swaps an
            // empty one for a fixed name.
            ClassData.CheckStringLength(Staff, 20, "经手人", ref ErrorString);
            #endregion

            #region 返回结果
            // Any collected message fails the whole check, including a warehouse or handler
            // problem found after a successful ID check.
            if (ErrorString != "")
            {
                ErrorMessage = "请检查以下项目：\n" + ErrorString;
                DataCorrect = false;
            }
            #endregion

            return DataCorrect;
        }

        /// <summary>
        /// 刷新显示数据
        /// </summary>
        /// <param name="ErrorMessage">输出参数，错误信息</param>
        /// <returns>刷新成功或失败</returns>
        private bool RefreshCheckStorageDetail(ref string ErrorMessage)
        {
            bool Successful = true;
            // The code relies on CheckStorageDetail being indexed by the same row number that
            // GetRowNumber returns for CheckStorageListDS. operatingCheckStorageRow must be set
            // and non-negative before any detail call.
            ClassCheckStorageDetail currentCheckStorageDetail =
                (ClassCheckStorageDetail)ClassStaticData.CheckStorage.CheckStorageDetail[this.operatingCheckStorageRow];
            // On failure checkStorageDetailDS keeps its previous copy, which has no tables before
            // the first load.
            if (currentCheckStorageDetail.Load(ref ErrorMessage))
            {
                // This is a copy, so later changes to the detail object do not show here until the
                // next copy. Every save and delete takes a fresh one.
                checkStorageDetailDS = currentCheckStorageDetail.CheckStorageDetailListDS.Copy();
            }
            else
            {
                Successful = false;
            }
            return Successful;
        }

        /// <summary>
        /// 获得下一个要选中的商品
        /// </summary>
        /// <returns></returns>
        public string GetNextMerchandise()
        {
            string NextMerchandiseID = "";
            if (dataGridViewMerchandiseList.CurrentCell != null)
            {
                // This moves the current cell to the next row as a side effect. It returns "" when
                // there is no current cell or the cell is on the last row.
                int RowIndex = dataGridViewMerchandiseList.CurrentCellAddress.Y;
                RowIndex++;
                if (RowIndex < dataGridViewMerchandiseList.RowCount)
                {
                    // The ID is read from the next row before the move. The cell is set on 商品名称,
                    // so with full-row selection that whole row becomes the selected one.
                    NextMerchandiseID = dataGridViewMerchandiseList["商品内码", RowIndex].Value.ToString();
                    dataGridViewMerchandiseList.CurrentCell = dataGridViewMerchandiseList["商品名称", RowIndex];
                }
            }
            return NextMerchandiseID;
        }

        /// <summary>
        /// 递归选中分类树节点
        /// </summary>
        /// <param name="parentNode">当前节点</param>
        /// <param name="categoryCode">分类编号</param>
        /// <returns></returns>
        private void SelectCategory(TreeNode parentNode, string categoryCode)
        {
            // This visits the whole tree even after a match, so if codes repeat, the last node
            // visited stays selected. Changing SelectedNode raises AfterSelect, which rebuilds the
            // grid for that category, and SelectMerchandise relies on this.
            string CurrentName = parentNode.Name;
            if (CurrentName == categoryCode)
            {
                this.treeViewCategory.SelectedNode = parentNode;
                return;
            }

            foreach (TreeNode currentNode in parentNode.Nodes)
            {
                SelectCategory(currentNode, categoryCode);
            }
        }

        /// <summary>
        /// Brings an item into view by selecting its category node and then its row. If the grid
        /// leaves the item out, for example an inactive or service item, only the category changes.
        /// </summary>
        public void SelectMerchandise(string merchandiseID)
        {
            // The category code comes from the shared merchandise list, not from the grid.
            string categoryCode = ClassStaticData.MerchandiseInfo.GetMerchandiseCategoryCode(merchandiseID);
            // The grid searched below is the one AfterSelect built for the item's category. If
            // that node was already selected, no rebuild happens and the current rows are
            // searched.
            SelectCategory(treeViewCategory.Nodes[0], categoryCode);
            if (dataGridViewMerchandiseList.RowCount > 0)
            {
                for (int Count = 0; Count < dataGridViewMerchandiseList.RowCount; Count++)
                {
                    // IDs are compared ignoring case.
                    if (merchandiseID.ToUpper() == dataGridViewMerchandiseList["商品内码", Count].Value.ToString().ToUpper())
                    {
                        // With full-row selection, setting the current cell also selects the
                        // matched row.
                        this.dataGridViewMerchandiseList.CurrentCell = dataGridViewMerchandiseList["商品名称", Count];
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 保存商品盘点数量
        /// </summary>
        /// <param name="checkStorageMode">盘点单类型</param>
        /// <param name="merchandiseID">商品的内码</param>
        /// <param name="merchandiseName">商品的全称</param>
        /// <param name="unitName">商品的单位名称</param>
        /// <param name="balanceOnAccount">账面余额</param>
        /// <param name="currentAmount">盘点数量</param>
        /// <param name="errorMessage">输出，存储可能的错误信息</param>
        /// <returns>成功或失败</returns>
        public bool SaveCheckStorageDetail(string checkStorageMode, string merchandiseID,
            string merchandiseName, string unitName, decimal balanceOnAccount, decimal currentAmount, ref string errorMessage)
        {
            // The "正常" mode adds a new detail row with surplus = counted − book, so book 12 and
            // counted 10 give −2. Any other mode calls Update and treats currentAmount as an extra
            // quantity on top of the existing count.
            bool Successful = true;
            // The write goes to the detail object of the sheet at operatingCheckStorageRow, which
            // must already be set.
            ClassCheckStorageDetail currentCheckStorageDetail =
                (ClassCheckStorageDetail)ClassStaticData.CheckStorage.CheckStorageDetail[this.operatingCheckStorageRow];
            // In the Update branch Surplus stays 0 and is not used, because the grid takes the
            // saved line instead.
            decimal Surplus = 0;
            if (checkStorageMode == "正常")
            {
                Surplus = currentAmount - balanceOnAccount;
                // Add stores the book quantity, the count and the surplus exactly as given.
                if (!currentCheckStorageDetail.Add(merchandiseID, merchandiseName,
                    unitName, balanceOnAccount, currentAmount, Surplus, ref errorMessage))
                {
                    errorMessage = errorMessage + "错误代码：0805032010。保存商品盘点信息失败。\n";
                    Successful = false;
                }
            }
            else
            {
                if (!currentCheckStorageDetail.Update(merchandiseID,
                    balanceOnAccount, currentAmount, ref errorMessage))
                {
                    errorMessage = errorMessage + "错误代码：0805032010。保存商品盘点信息失败。\n";
                    Successful = false;
                }
            }
            if (Successful)
            {
                // displayDS stays the DataSet the grid is bound to. The loop below patches the
                // visible row cell by cell so the grid agrees with the new detail copy.
                checkStorageDetailDS = currentCheckStorageDetail.CheckStorageDetailListDS.Copy();

                // Only the first grid row with the same ID is patched. An item not shown in the
                // current category is saved, but no row changes.
                for (int Row = 0; Row < dataGridViewMerchandiseList.RowCount; Row++)
                {
                    string MerchandiseID = dataGridViewMerchandiseList["商品内码", Row].Value.ToString();
                    if (merchandiseID == MerchandiseID)
                    {
                        if (checkStorageMode == "正常")
                        {
                            // Writing these cells writes through to the bound displayDS row, so
                            // HideBalance and the balance thread see the row as counted
                            // afterwards.
                            dataGridViewMerchandiseList["账面数量", Row].Value = balanceOnAccount;
                            dataGridViewMerchandiseList["盘点数量", Row].Value = currentAmount;
                            dataGridViewMerchandiseList["盈亏数量", Row].Value = Surplus;
                            break;
                        }
                        else
                        {
                            // In this branch the row shows the saved line: Update adds currentAmount
                            // to counted and surplus (10 and −2, plus 3, become 13 and 1), and on a
                            // line already posted it also takes the current book quantity.
                            DataRow savedLine = checkStorageDetailDS.Tables[0].Select("商品内码 = '" + merchandiseID.Replace("'", "''") + "'")[0];
                            dataGridViewMerchandiseList["账面数量", Row].Value = savedLine["账面数量"];
                            dataGridViewMerchandiseList["盘点数量", Row].Value = savedLine["盘点数量"];
                            dataGridViewMerchandiseList["盈亏数量", Row].Value = savedLine["盈亏数量"];
                            break;
                        }
                    }
                }
                // The selected category turns green only when its whole list is counted and every
                // child category holding merchandise is already green.
                if (AllMerchandiseChecked())
                {
                    SetNodeColor(treeViewCategory.SelectedNode, checkedColor);
                }
                Successful = true;
            }
            else
            {
                // A failed save collects two codes in errorMessage, the one from the branch above
                // and this one.
                errorMessage = errorMessage + "错误代码：0712062119。保存商品盘点信息失败。\n";
            }
            return Successful;
        }

        /// <summary>
        /// 判断是否同一个分类下所有的商品都已经盘点
        /// </summary>
        /// <returns>判断结果</returns>
        private bool AllMerchandiseChecked()
        {
            // A null 盘点数量 in any visible row means uncounted. Child categories without merchandise
            // do not block completion.
            bool AllChecked = true;
            //判断当前列表中的商品是否都已经盘点
            for (int Row = 0; Row < dataGridViewMerchandiseList.RowCount; Row++)
            {
                // Comparing with DBNull.Value by reference works because DBNull has a single
                // instance.
                if (dataGridViewMerchandiseList["盘点数量", Row].Value == System.DBNull.Value)
                {
                    AllChecked = false;
                    break;
                }
            }
            if (AllChecked)
            {
                //Check if all merchandises in Category are checked
                foreach (TreeNode Node in treeViewCategory.SelectedNode.Nodes)
                {
                    // Only direct children are checked. Their colour already sums up their own
                    // subtrees.
                    if (Node.ForeColor != checkedColor)
                    {
                        if (ExistMerchandise(Node.Name))
                        {
                            AllChecked = false;
                            break;
                        }
                    }
                }
            }
            return AllChecked;
        }

        /// <summary>
        /// 判断某个商品类别下是否存在商品
        /// </summary>
        /// <param name="cateogryCode">类别编码。注意：不是类别全称</param>
        /// <returns>是否存在</returns>
        private bool ExistMerchandise(string cateogryCode)
        {
            bool exist = false;
            // This is a prefix match: "01" also covers "0101" and "0102", so a category is
            // non-empty when it or any descendant holds merchandise. It reads the full list,
            // including items GetDisplayDS leaves out.
            string filter = "商品类别 like '" + cateogryCode + "%'";
            DataRow[] merchandises = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Select(filter);
            if (merchandises.Length > 0)
            {
                exist = true;
            }
            return exist;
        }

        /// <summary>
        /// 判断某个商品是否已经盘点
        /// </summary>
        /// <param name="merchandiseID">商品内码</param>
        /// <returns>判断结果</returns>
        public bool MerchandiseChecked(string merchandiseID)
        {
            // This asks the live detail object, not checkStorageDetailDS, so it sees saves as soon
            // as they succeed.
            ClassCheckStorageDetail currentCheckStorageDetail =
                (ClassCheckStorageDetail)ClassStaticData.CheckStorage.CheckStorageDetail[this.operatingCheckStorageRow];
            bool Checked = currentCheckStorageDetail.MerchandiseExist(merchandiseID);
            return Checked;
        }

        /// <summary>
        /// 删除某个商品
        /// </summary>
        /// <param name="merchandiseID">要删除商品的ID</param>
        /// <param name="errorMessage">返回的错误信息</param>
        /// <returns></returns>
        public bool DeleteCheckStorageMerchandise(string merchandiseID, ref string errorMessage)
        {
            bool Successful = false;
            ClassCheckStorageDetail currentCheckStorageDetail = (ClassCheckStorageDetail)
                ClassStaticData.CheckStorage.CheckStorageDetail[this.operatingCheckStorageRow];

            // Delete removes the line from the sheet. Only on success are the cache refreshed and
            // the grid row cleared.
            if (currentCheckStorageDetail.Delete(merchandiseID, ref errorMessage))
            {
                this.checkStorageDetailDS = currentCheckStorageDetail.CheckStorageDetailListDS.Copy();
                for (int Row = 0; Row < dataGridViewMerchandiseList.RowCount; Row++)
                {
                    string MerchandiseID = dataGridViewMerchandiseList["商品内码", Row].Value.ToString();
                    // The ID match is exact and case-sensitive, unlike the one in
                    // SelectMerchandise.
                    if (merchandiseID == MerchandiseID)
                    {
                        // Clearing these three cells returns the row to the uncounted state.
                        dataGridViewMerchandiseList["账面数量", Row].Value = DBNull.Value;
                        dataGridViewMerchandiseList["盘点数量", Row].Value = DBNull.Value;
                        dataGridViewMerchandiseList["盈亏数量", Row].Value = DBNull.Value;
                        break;
                    }
                }
                // Tree colours are left as they are here. buttonClearAmount_Click is the path that
                // resets them.
                Successful = true;
            }
            else
            {
                errorMessage = errorMessage + "错误代码：0712071619。清除商品盘点信息失败。\n";
            }
            return Successful;
        }

        /// <summary>
        /// 删除选中的多个商品
        /// </summary>
        /// <param name="errorMessage"></param>
        /// <returns>是否删除成功</returns>
        public bool DeleteCheckStorageMerchandises(ref string errorMessage)
        {
            bool Successful = true;
            // Rows already uncounted are skipped. The loop stops at the first failed delete, and
            // deletes done before it stay done.
            if (dataGridViewMerchandiseList.SelectedRows.Count > 0)
            {
                ClassCheckStorageDetail currentCheckStorageDetail = (ClassCheckStorageDetail)
                    ClassStaticData.CheckStorage.CheckStorageDetail[this.operatingCheckStorageRow];

                string MerchandiseID = "";
                for (int SelectedRow = 0; SelectedRow < dataGridViewMerchandiseList.SelectedRows.Count; SelectedRow++)
                {
                    // Each selected row is handled through its own grid index, so the order of
                    // SelectedRows does not matter.
                    int Row = dataGridViewMerchandiseList.SelectedRows[SelectedRow].Index;
                    if (dataGridViewMerchandiseList["盘点数量", Row].Value != System.DBNull.Value)
                    {
                        MerchandiseID = dataGridViewMerchandiseList["商品内码", Row].Value.ToString();
                        if (currentCheckStorageDetail.Delete(MerchandiseID, ref errorMessage))
                        {
                            dataGridViewMerchandiseList["账面数量", Row].Value = DBNull.Value;
                            dataGridViewMerchandiseList["盘点数量", Row].Value = DBNull.Value;
                            dataGridViewMerchandiseList["盈亏数量", Row].Value = DBNull.Value;
                        }
                        else
                        {
                            Successful = false;
                            errorMessage = errorMessage + "错误代码：0712081015。清除商品盘点信息失败。\n";
                            break;
                        }
                    }
                }
                if (Successful)
                {
                    this.checkStorageDetailDS = currentCheckStorageDetail.CheckStorageDetailListDS.Copy();
                }
            }
            return Successful;
        }

        #region 按钮

        /// <summary>
        /// 检查盘点表编号是否重复：按钮单击事件函数
        /// </summary>
        private void buttonCheckCheckStorageIDDup_Click(object sender, EventArgs e)
        {
            string ErrorMessage = "";
            string CheckStorageID = this.textBoxCheckStorageID.Text.Trim();
            // The trimmed text is checked as typed. The PD prefix is added only when the box loses
            // focus, which a mouse click on this button causes first.
            if (CheckStorageIDDup(CheckStorageID, ref ErrorMessage))
            {
                ClassStaticData.ShowMessage(this,
                    "盘点表编号 “" + CheckStorageID + "” 有效，您可以输入盘点表的其它信息了。",
                    "盘点表编号有效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                ClassStaticData.ShowMessage(this, ErrorMessage, "盘点表编号无效",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The text is selected so the user can type a new number over it at once.
                textBoxCheckStorageID.SelectAll();
                textBoxCheckStorageID.Focus();
            }
        }

        /// <summary>
        /// 自动生成盘点表编号：按钮单击事件函数
        /// </summary>
        private void buttonNewCheckStorageID_Click(object sender, EventArgs e)
        {
            string ErrorMessage = "";
            ClassWaitMessage WaitForm = new ClassWaitMessage("正在生成数据，请稍候......");
            WaitForm.Show();
            // An empty result is taken as failure.
            string NewCheckStorageID = ClassStaticData.CheckStorage.GetNewCheckStorageID(ref ErrorMessage);
            WaitForm.Hide();
            this.textBoxCheckStorageID.Text = NewCheckStorageID;
            if (this.textBoxCheckStorageID.Text == "")
            {
                ClassStaticData.ShowMessage(this, ErrorMessage, "自动生成盘点表编号失败",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.textBoxCheckStorageID.Focus();
            }
            else
            {
                // On success focus moves on to the warehouse, the next field to fill.
                this.comboBoxWarehouse.Focus();
            }
        }

        /// <summary>
        /// 显示店铺/仓库管理界面：按钮单击事件函数
        /// </summary>
        private void buttonManagmentWarehouse_Click(object sender, EventArgs e)
        {
            // This is reset first so a choice left from an earlier dialog is not taken for this
            // one. An empty value after FormChooseMode means nothing was chosen.
            ClassStaticData.ChoosedWarehouseMode = "";
            FormChooseMode Window = new FormChooseMode();
            Window.ShowDialog(this);
            if (ClassStaticData.ChoosedWarehouseMode != "")
            {
                // The mode chosen in FormChooseMode is passed to the warehouse dialog, which opens
                // in selection mode.
                FormWarehouseInfo WindowWarehouse = new FormWarehouseInfo(ClassStaticData.ChoosedWarehouseMode, "选择");
                WindowWarehouse.MinimizeBox = false;
                WindowWarehouse.WindowState = FormWindowState.Normal;
                WindowWarehouse.StartPosition = FormStartPosition.CenterScreen;
                WindowWarehouse.ShowDialog(this);
                string ErrorString = "";
                // The list is reloaded because the dialog can add or rename warehouses.
                // LoadWarehouseList resets the selection before the chosen name is looked up.
                if (LoadWarehouseList(ref ErrorString))
                {
                    ShowWarehouseInList(ClassStaticData.ChoosedWarehouseName);
                }
            }
        }

        /// <summary>
        /// 显示指定的仓库
        /// </summary>
        /// <param name="WarehouseName">仓库名称</param>
        private void ShowWarehouseInList(string WarehouseName)
        {
            // The match ignores case and surrounding spaces. With no match, the selection made by
            // LoadWarehouseList stays.
            for (int Count = 0; Count < this.comboBoxWarehouse.Items.Count; Count++)
            {
                if (comboBoxWarehouse.Items[Count].ToString().Trim().ToUpper() == WarehouseName.Trim().ToUpper())
                {
                    comboBoxWarehouse.SelectedIndex = Count;
                    break;
                }
            }
        }

        /// <summary>
        /// 打开员工管理界面：按钮单击事件函数
        /// </summary>
        private void buttonManagementStaff_Click(object sender, EventArgs e)
        {
            // Access follows the enabled state of the staff menu.
            if (ClassStaticData.MenuStaffInfo.Enabled)
            {
                // The staff dialog opens in selection mode, centred on screen, with minimizing
                // turned off.
                ClassLibraryBaseInfo.StaffInfo.FormStaffInfo WindowStaff = new ClassLibraryBaseInfo.StaffInfo.FormStaffInfo("选择");
                WindowStaff.MinimizeBox = false;
                WindowStaff.WindowState = FormWindowState.Normal;
                WindowStaff.StartPosition = FormStartPosition.CenterScreen;
                WindowStaff.ShowDialog(this);
                string ErrorString = "";
                // Reloading the staff combo also resets its text to the current user's name before
                // the chosen name is looked up.
                if (LoadStaffList(ref ErrorString))
                {
                    ShowStaffInList(ClassStaticData.ChoosedStaffName);
                }
            }
            else
            {
                ClassStaticData.ShowMessage(this, "您没有使用员工基本信息管理功能的权限。", "权限不足",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 选中经手人候选表中指定的员工
        /// </summary>
        /// <param name="StaffName">员工姓名</param>
        private void ShowStaffInList(string StaffName)
        {
            // This uses the same trimmed, case-insensitive match as ShowWarehouseInList. With no
            // match, the combo keeps the current user's name set by LoadStaffList.
            for (int Count = 0; Count < this.comboBoxStaff.Items.Count; Count++)
            {
                if (comboBoxStaff.Items[Count].ToString().Trim().ToUpper()==
                    StaffName.Trim().ToUpper())
                {
                    comboBoxStaff.SelectedIndex = Count;
                    break;
                }
            }
        }

        /// <summary>
        /// 打印商品列表按钮单击事件
        /// </summary>
        private void buttonPrintList_Click(object sender, EventArgs e)
        {
            PrintMerchandiselistToCheck();
        }

        /// <summary>
        /// 打印选中分类下边的商品列表
        /// </summary>
        private void PrintMerchandiselistToCheck()
        {
            // SelectedNode is null only before the tree has been filled.
            if (treeViewCategory.SelectedNode != null)
            {
                string merchandiseCategory = treeViewCategory.SelectedNode.Name;
                // Root becomes "", so the LIKE pattern is '%' and covers all categories. Any other
                // code also covers its subcategories. The list comes from the full merchandise
                // table, not the grid.
                if (merchandiseCategory == ClassStaticData.merchandiseTreeRootNodeName)
                {
                    merchandiseCategory = "";
                }
                DataRow[] MerchandiseRows = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Select(
                    "是否正在经营='是' AND 服务类商品<>'是' and  商品类别 like '" + merchandiseCategory + "%'");
                if (MerchandiseRows.Length > 0)
                {
                    string Warehouse = this.comboBoxWarehouse.Text.Trim();
                    if (Warehouse == "- 请选择 -" || Warehouse == "- 请输入或选择 -")
                    {
                        // A blank line is printed for the warehouse so it can be filled in by
                        // hand.
                        Warehouse = "____________________";
                    }
                    DataSet CheckListDS = GetCheckListDS(MerchandiseRows);
                    // These names must match the parameters defined in the report.
                    Microsoft.Reporting.WinForms.ReportParameter[] reportParameters = 
                        new Microsoft.Reporting.WinForms.ReportParameter[9];
                    // The array holds exactly nine parameters, in slots 0 to 8.
                    reportParameters[0] = new Microsoft.Reporting.WinForms.ReportParameter
                        ("编制单位", ClassStaticData.SystemParameter.CompanyName);
                    ClassUserInfo UserInfo = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
                    reportParameters[1] = new Microsoft.Reporting.WinForms.ReportParameter
                        ("操作员", UserInfo.StaffName);
                    reportParameters[2] = new Microsoft.Reporting.WinForms.ReportParameter
                        ("盘点类型", "打印");
                    // The number, date and handler are printed as blank lines, so the sheet can be
                    // filled in by hand even when the form holds values for them.
                    reportParameters[3] = new Microsoft.Reporting.WinForms.ReportParameter
                        ("单号", "____________________");
                    reportParameters[4] = new Microsoft.Reporting.WinForms.ReportParameter
                        ("仓库", Warehouse);
                    reportParameters[5] = new Microsoft.Reporting.WinForms.ReportParameter
                        ("盘点日期", "____________________");
                    reportParameters[6] = new Microsoft.Reporting.WinForms.ReportParameter
                        ("经手人", "____________________");
                    reportParameters[7] = new Microsoft.Reporting.WinForms.ReportParameter
                            ("电话", ClassStaticData.SystemParameter.CompanyTel);
                    reportParameters[8] = new Microsoft.Reporting.WinForms.ReportParameter
                            ("地址", ClassStaticData.SystemParameter.CompanyAddress);
                    Boolean showBalance = true;
                    // Book quantities are printed only for closed-door counts with a named
                    // warehouse.
                    if (checkMode == 0 || Warehouse == "____________________")
                    {
                        // Example: closed-door mode with a chosen store prints book quantities.
                        // Open-door mode, or no store, prints without them.
                        showBalance = false;
                    }
                    // CheckListDS carries no quantities. The print window gets the warehouse and
                    // the showBalance flag separately.
                    FormStockTakingPrint WindowShowReport = new FormStockTakingPrint(
                        reportParameters, CheckListDS, Warehouse, showBalance);
                    WindowShowReport.ShowDialog();
                }
                else
                {
                    ClassStaticData.ShowMessage(this, "您选择的商品分类下没有任何商品。", "操作无效",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                ClassStaticData.ShowMessage(this, "请选择需要打印盘点表的商品分类。", "操作无效",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 盘点数量计数按钮单击事件
        /// </summary>
        private void buttonCountAmount_Click(object sender, EventArgs e)
        {
 
        }

        /// <summary>
        /// 清除盘点数量按钮单击事件
        /// </summary>
        private void buttonClearAmount_Click(object sender, EventArgs e)
        {
            // Counts exist only once the sheet is saved.
            if (this.baseInfoSaved)
            {

                int SelectedCount = this.dataGridViewMerchandiseList.SelectedRows.Count;
                if (SelectedCount > 0)
                {
                    string Prompt = "删除商品盘点数量会将该商品此次输入的盘点数量删除，并将该商品设置为尚未盘点时的状态。\n\n";
                    if (SelectedCount == 1)
                    {
                        // With one row the prompt names the item. Its display name is looked up
                        // again, not read from the grid.
                        int Row = dataGridViewMerchandiseList.SelectedRows[0].Index;
                        string merchandiseID = dataGridViewMerchandiseList["商品内码", Row].Value.ToString();
                        string MerchandiseName = ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(merchandiseID);
                        Prompt += "您是否要删除“" + MerchandiseName + "”的盘点数量？";
                    }
                    else
                    {
                        Prompt += "您是否要删除选中的 " + SelectedCount.ToString() + " 个商品的盘点数量";
                    }
                    if (ClassStaticData.ShowMessage(this, Prompt, "请确认删除",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        string ErrorString = "";
                        this.Refresh();
                        ClassWaitMessage WaitForm = new ClassWaitMessage("正在删除数据，请稍候......");
                        WaitForm.Show();
                        // The wait window stays up during the deletes and is hidden before any
                        // result box.
                        if (DeleteCheckStorageMerchandises(ref ErrorString))
                        {
                            WaitForm.Hide();
                            string merchandiseCategory = treeViewCategory.SelectedNode.Name;
                            // The cleared rows belong to the selected category, so it and its
                            // ancestors go back to the uncounted colour.
                            ClearNodeColor(merchandiseCategory);
                        }
                        else
                        {
                            WaitForm.Hide();
                            ClassStaticData.ShowMessage(this, ErrorString, "删除商品盘点数量失败",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                else
                {
                    ClassStaticData.ShowMessage(this, "请先选择需要删除盘点数量的商品。", "操作无效",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    dataGridViewMerchandiseList.Focus();
                }
            }
            else
            {
                ClassStaticData.ShowMessage(this, "此盘点表尚未开始盘点。", "操作无效",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 查看盘点结果按钮单击事件
        /// </summary>
        private void buttonShowReport_Click(object sender, EventArgs e)
        {
            // The report gets the cached detail copy, and the date in the culture's long format.
            if (this.baseInfoSaved)
            {
                // The report uses the header as shown on screen, which is locked once the sheet is
                // saved.
                string CheckStorageID = this.textBoxCheckStorageID.Text.Trim();
                string Staff = this.comboBoxStaff.Text.Trim();
                if (Staff == "- 请选择 -" || Staff == "- 请输入或选择 -" || Staff == "")
                {
                    Staff = "未知经手人";
                }
                string Warehouse = this.comboBoxWarehouse.Text.Trim();
                DateTime CheckStorageDate = this.dateTimePickerCheckDate.Value;
                parentWindow.ShowReport(CheckStorageID, Warehouse, CheckStorageDate.ToLongDateString(), Staff,
                    this.checkStorageDetailDS);
            }
            else
            {
                ClassStaticData.ShowMessage(this, "您还没有开始盘点，现在没有盘点结果可供查看。", "操作无效",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 退出按钮单击事件
        /// </summary>
        private void buttonQuit_Click(object sender, EventArgs e)
        {
            // This button is the form's CancelButton and carries DialogResult.Cancel, so Esc also
            // ends here.
            this.Close();
        }

        /// <summary>
        /// 打印当前类别商品列表菜单项被单击
        /// </summary>
        private void 打印当前类别商品列表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            buttonPrintList_Click(sender, e);
        }

        /// <summary>
        /// 删除盘点数量菜单项单击事件
        /// </summary>
        private void 删除盘点数量ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu reuses the button handler, so the same saved-sheet and selection checks
            // apply.
            buttonClearAmount_Click(sender, e);
        }

        /// <summary>
        /// 删除商品基本信息
        /// </summary>
        private void 删除商品基本信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteMerchandiseBaseInfo();
        }

        /// <summary>
        /// 删除商品基本信息
        /// </summary>
        private void DeleteMerchandiseBaseInfo()
        {
            string MerchandiseName = "";
            // Rows come from the grid selection. The right-click handler has already made the
            // clicked row current when it lay outside the selection.
            int Selected = dataGridViewMerchandiseList.SelectedRows.Count;
            if (Selected > 0)
            {
                string Prompt = "如果该商品在各个店铺/仓库中的库存余额都已经为零，同时，以后也不再经营这种商品，您可以删除该商品基本信息。删除商品基本信息不会影响该商品已经发生的各种业务和账目。\n\n";
                if (Selected == 1)
                {
                    MerchandiseName =
                        dataGridViewMerchandiseList["商品名称", dataGridViewMerchandiseList.SelectedRows[0].Index].Value.ToString();
                    Prompt = Prompt + "是否删除 " + MerchandiseName + " 的商品基本信息？";
                }
                else
                {
                    Prompt = Prompt + "是否删除您选中的 " + Selected.ToString() + " 种商品基本信息？";
                }
                if (ClassStaticData.ShowMessage(this, Prompt, "请确认删除",
                 MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    this.Refresh();
                    ClassWaitMessage WaitForm = new ClassWaitMessage("正在删除数据，请稍候......");
                    WaitForm.Show();
                    ArrayList deletedIDs = new ArrayList();
                    // IDs are collected and rows removed only after the loop, because removing
                    // rows while reading SelectedRows would shift the indexes still to be read. A
                    // failure for one item is reported and the loop goes on.
                    for (int Count = 0; Count < Selected; Count++)
                    {
                        int Row = dataGridViewMerchandiseList.SelectedRows[Count].Index;
                        string Code = dataGridViewMerchandiseList["商品内码", Row].Value.ToString();
                        string ErrorString = "";

                        // The deletability check comes first. An item that fails it is reported by
                        // name and skipped, and the loop goes on.
                        if (ClassStaticData.MerchandiseInfo.MerchandiseCanBeDeleted(Code, ref ErrorString))
                        {
                            if (ClassStaticData.MerchandiseInfo.MerchandiseListDelete(Code, ref ErrorString))
                            {
                                // Only items actually deleted are listed for removal from the
                                // grid, so the ones that failed stay visible.
                                deletedIDs.Add(Code);
                            }
                            else
                            {
                                // The wait window is hidden around each message box and shown
                                // again after it, so it never covers the prompt.
                                WaitForm.Hide();
                                ClassStaticData.ShowMessage(this, ErrorString, "删除商品基本信息失败",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                WaitForm.Show();
                            }
                        }
                        else
                        {
                            WaitForm.Hide();
                            MerchandiseName = ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(Code);
                            ClassStaticData.ShowMessage(this, "商品 " + MerchandiseName + " 的库存余额不为零或商品拆借余额不为零，您不能删除此商品。",
                                "删除商品基本信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            WaitForm.Show();
                        }
                    }

                    DeleteSelectedRows(deletedIDs);
                    // Removing rows can clear the selection. The last row is then selected so
                    // keyboard actions still have a target.
                    if (dataGridViewMerchandiseList.SelectedRows.Count == 0 && dataGridViewMerchandiseList.RowCount > 0)
                    {
                        dataGridViewMerchandiseList.CurrentCell = 
                            dataGridViewMerchandiseList[0, dataGridViewMerchandiseList.RowCount - 1];
                        dataGridViewMerchandiseList.Rows[dataGridViewMerchandiseList.RowCount - 1].Selected = true;
                    }
                    WaitForm.Hide();
                }
            }
            else
            {
                ClassStaticData.ShowMessage(this, "请选择需要删除的商品。", "操作无效",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 删除列表中被选中的商品
        /// </summary>
        /// <param name="merchandiseIDs">要删除的商品ID集合</param>
        private void DeleteSelectedRows(ArrayList merchandiseIDs)
        {
            // Each ID's first matching row is removed. On a bound grid this also removes the row
            // from the bound table.
            for (int Count = 0; Count <  merchandiseIDs.Count; Count++)
            {
                string MerchandiseID = merchandiseIDs[Count].ToString();
                for (int Row = 0; Row < dataGridViewMerchandiseList.RowCount; Row++)
                {
                    // Each removal shifts the rows after it, so the inner scan starts again from
                    // row 0 for every ID.
                    if (dataGridViewMerchandiseList["商品内码", Row].Value.ToString() == MerchandiseID)
                    {
                        dataGridViewMerchandiseList.Rows.RemoveAt(Row);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 商品列表键盘键被按下事件
        /// </summary>
        private void dataGridViewMerchandiseList_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// 鼠标在商品列表中被按下以后
        /// </summary>
        private void dataGridViewMerchandiseList_MouseDown(object sender, MouseEventArgs e)
        {
            #region 显示上下文菜单
            if (e.Button == MouseButtons.Right)
            {
                // HitTest gives RowIndex −1 for the headers and for the empty area below the rows.
                DataGridView.HitTestInfo hitTest = this.dataGridViewMerchandiseList.HitTest(e.X, e.Y);
                //是否点击了表格内部
                if (hitTest.RowIndex >= 0)
                {
                    this.contextMenuStripMerchandise.Items[0].Visible = true; //输入盘点数量
                    this.contextMenuStripMerchandise.Items[1].Visible = true; //删除盘点数量
                    this.contextMenuStripMerchandise.Items[2].Visible = true; //删除商品基本信息
                    // A right-click outside the current selection moves the current cell, so the
                    // menu acts on that row. A right-click inside a multi-row selection keeps it,
                    // so deleting acts on all selected rows.
                    if (!dataGridViewMerchandiseList.Rows[hitTest.RowIndex].Selected)
                    {
                        int ColumnIndex = 0;
                        // A hit on the row header gives column −1, so column 0 is used instead.
                        if (hitTest.ColumnIndex >= 0)
                        {
                            ColumnIndex = hitTest.ColumnIndex;
                        }
                        this.dataGridViewMerchandiseList.CurrentCell = this.dataGridViewMerchandiseList[ColumnIndex, hitTest.RowIndex];

                    }
                }
                else
                {
                    //没有点击表格内部
                    this.contextMenuStripMerchandise.Items[0].Visible = false;
                    this.contextMenuStripMerchandise.Items[1].Visible = false;
                    this.contextMenuStripMerchandise.Items[2].Visible = false;
                }
            }
            #endregion
            #region 记录点击出商品的内码
            else if (e.Button == MouseButtons.Left)
            {
                DataGridView.HitTestInfo hitTest = this.dataGridViewMerchandiseList.HitTest(e.X, e.Y);
                //单击列头进行排序，这时要记住当前商品，排序后焦点停留在原来的商品上
                if (hitTest.Type == DataGridViewHitTestType.ColumnHeader)
                {
                    // The item under the current cell is remembered before the header click sorts,
                    // and the Sorted handler moves back to it.
                    Point currentCell = this.dataGridViewMerchandiseList.CurrentCellAddress;
                    if (currentCell.Y >= 0)
                    {
                        // The ID survives the sort because it is a value, not a row index that the
                        // sort would change.
                        this.keyValue =
                            this.dataGridViewMerchandiseList["商品内码", this.dataGridViewMerchandiseList.CurrentCellAddress.Y].Value.ToString().Trim();
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 停留在以前被选中的商品
        /// </summary>
        private void dataGridViewMerchandiseList_Sorted(object sender, EventArgs e)
        {
            SetMerchandisListFoucs();
        }

        /// <summary>
        /// 将商品列表的焦点设置到指定的商品上
        /// </summary>
        private void SetMerchandisListFoucs()
        {
            // If keyValue matches no row, as when nothing was current before the click, the
            // current cell stays where the sort left it.
            for (int RowIndex = 0; RowIndex < dataGridViewMerchandiseList.RowCount; RowIndex++)
            {
                if (this.dataGridViewMerchandiseList["商品内码", RowIndex].Value.ToString() == this.keyValue)
                {
                    // Column 0 is 商品名称, the first visible column.
                    this.dataGridViewMerchandiseList.CurrentCell = this.dataGridViewMerchandiseList[0, RowIndex];
                    break;
                }
            }
        }

        #endregion

        #region 商品分类颜色显示

        /// <summary>
        /// 设置节点颜色
        /// </summary>
        private void SetNodeColor(string categoryCode)
        {
            this.foundCategoryNode = null;
            FindCategoryNode(this.treeViewCategory.Nodes[0], categoryCode);
            if (this.foundCategoryNode != null)
            {
                SetNodeColor(this.foundCategoryNode, checkedColor);
            }
        }

        /// <summary>
        /// 递归设置节点颜色
        /// </summary>
        /// <param name="currentNode"></param>
        private void SetNodeColor(TreeNode currentNode, Color setColor)
        {
            // After this node is coloured, the parent takes the same colour only when two things
            // hold. Every sibling with merchandise under it must carry the colour, and the items
            // filed directly under the parent's own code must all be counted. This repeats upward
            // until a level is incomplete or the root is reached.
            currentNode.ForeColor = setColor;
            if (currentNode.Parent != null)
            {
                bool AllChecked = true;
                //Check if all nodes in the same level are all checked
                foreach (TreeNode Node in currentNode.Parent.Nodes)
                {
                    if (Node.ForeColor != setColor)
                    {
                        if (ExistMerchandise(Node.Name))
                        {
                            AllChecked = false;
                            break;
                        }
                    }
                }
                {
                    string CategoryCode = currentNode.Parent.Name;
                    // The parent's own items are checked by exact code, so items filed under the
                    // parent itself, and under no child, also have to be counted.
                    if (!AllMerchandiseCheckedInCategory(CategoryCode))
                    {
                        AllChecked = false;
                    }
                    // Example: under 01, child 0101 is green, child 0102 is uncoloured but holds
                    // no items, and every item filed as 01 is on the sheet. Then 01 turns green,
                    // and its own parent is tested next.
                    if (AllChecked)
                    {
                        SetNodeColor(currentNode.Parent, setColor);
                    }
                }
            }
        }

        /// <summary>
        /// 检查指定分类下的所有商品是不是已经盘点过
        /// </summary>
        /// <param name="categoryCode">类别编号</param>
        /// <returns>检查结果</returns>
        private bool AllMerchandiseCheckedInCategory(string categoryCode)
        {
            bool AllChecked = true;
            // The category must match exactly, so subcategories are not included. It reads the
            // full merchandise list, inactive and service items too, and compares against the
            // cached detail copy. A category with no merchandise returns true.
            string filter = "商品类别='" + categoryCode + "'";
            DataRow[] Merchandises = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Select(filter);
            for (int RowIndex = 0; RowIndex < Merchandises.Length; RowIndex++)
            {
                string MerchandiseID = Merchandises[RowIndex]["商品内码"].ToString();
                // Each item is searched in the detail copy by a linear scan, so the cost grows
                // with both the category and the sheet.
                if (!ExistInDS(MerchandiseID, checkStorageDetailDS))
                {
                    AllChecked = false;
                    break;
                }
            }
            return AllChecked;
        }

        /// <summary>
        /// 检查商品是否已经存在某个数据集中
        /// </summary>
        /// <param name="merchandiseID">商品内码</param>
        /// <param name="checkStorageDetailDS">数据集</param>
        /// <returns>是否已经存在</returns>
        private bool ExistInDS(string merchandiseID, DataSet checkStorageDetailDS)
        {
            bool Exist = false;
            // The comparison is exact and case-sensitive.
            for (int RowIndex = 0; RowIndex < checkStorageDetailDS.Tables[0].Rows.Count; RowIndex++)
            {
                string MerchandiseID = checkStorageDetailDS.Tables[0].Rows[RowIndex]["商品内码"].ToString();
                if (merchandiseID == MerchandiseID)
                {
                    Exist = true;
                    break;
                }
            }
            return Exist;
        }
        /// <summary>
        /// 清除制定类别的商品节点颜色
        /// </summary>
        /// <param name="categoryCode">类别编号</param>
        private void ClearNodeColor(string categoryCode)
        {
            this.foundCategoryNode = null;
            FindCategoryNode(this.treeViewCategory.Nodes[0], categoryCode);
            if (this.foundCategoryNode != null)
            {
                ClearNodeColor(this.foundCategoryNode);
            }
        }

        /// <summary>
        /// 清空当前节点及其上级节点的颜色
        /// </summary>
        /// <param name="currentNode"></param>
        private void ClearNodeColor(TreeNode currentNode)
        {
            // Any uncounted item makes every ancestor category incomplete, so the colour is reset
            // all the way to the root without looking at siblings.
            currentNode.ForeColor = System.Drawing.Color.Black;
            // Color.Black equals unCheckedColor. The completion tests only ask whether a node is
            // green, so any other colour reads as not finished.
            if (currentNode.Parent != null)
            {
                ClearNodeColor(currentNode.Parent);
            }
        }

        /// <summary>
        /// 寻找指定的节点
        /// </summary>
        /// <param name="parentNode">当前节点</param>
        /// <param name="categoryCode">指定的类别编号</param>
        private void FindCategoryNode(TreeNode parentNode, string categoryCode)
        {
            // Descent stops once a match is stored, so the caller must set foundCategoryNode to
            // null first.
            if (this.foundCategoryNode == null)
            {
                if (parentNode.Name == categoryCode)
                {
                    this.foundCategoryNode = parentNode;
                    return;
                }
                foreach (TreeNode Node in parentNode.Nodes)
                {
                    // Once a deeper call has stored a match, the remaining siblings return at once
                    // through the null test.
                    FindCategoryNode(Node, categoryCode);
                }
            }
        }

        private void treeViewCategory_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node != null)
            {
                // Every click selects the node, right-click included, so the category menu prints
                // the node under the mouse rather than the earlier selection.
                treeViewCategory.SelectedNode = e.Node;
            }
        }

        /// <summary>
        /// 初始化树节点颜色
        /// </summary>
        private void InitTreeNodesColor()
        {
            // Nodes start with an empty ForeColor, not black. Every completion test compares only
            // with checkedColor, so empty and black both read as not finished.
            SetNodeInitColor(this.treeViewCategory.Nodes[0]);
        }

        /// <summary>
        /// 根据分类和商品是否盘点将分类和商品设置为相应的颜色
        /// </summary>
        /// <param name="currentNode"></param>
        private void SetNodeInitColor(TreeNode currentNode)
        {
            // Children are coloured first so the parent test below sees their final colours.
            if (currentNode.Nodes.Count > 0)
            {
                foreach (TreeNode Node in currentNode.Nodes)
                {
                    SetNodeInitColor(Node);
                }
                bool AllChecked = true;
                foreach (TreeNode Node in currentNode.Nodes)
                {
                    if (Node.ForeColor != checkedColor)
                    {
                        if (ExistMerchandise(Node.Name))
                        {
                            AllChecked = false;
                            break;
                        }
                    }
                }
                if (AllChecked && !AllMerchandiseCheckedInCategory(currentNode.Name))
                {
                    AllChecked = false;
                }
                if (AllChecked)
                {
                    // SetNodeColor also tests each ancestor, so a parent can already be green when
                    // its own turn comes. The tests above then simply colour it again.
                    SetNodeColor(currentNode, checkedColor);
                }
            }
            else
            {
                // A leaf with no merchandise under its code counts as complete and turns green.
                bool AllChecked = true;
                if (ExistMerchandise(currentNode.Name) && !AllMerchandiseCheckedInCategory(currentNode.Name))
                {
                    AllChecked = false;
                }
                if (AllChecked)
                {
                    // SetNodeColor also tests the leaf's parent, so a parent whose children and
                    // own items are complete turns green as soon as its last child does.
                    SetNodeColor(currentNode, checkedColor);
                }
            }
        }
        #endregion

        /// <summary>
        /// 将打印商品盘点表商品参数转换成打印样式
        /// </summary>
        /// <param name="merchandiseRows"></param>
        /// <returns>返回</returns>
        private DataSet GetCheckListDS(DataRow[] merchandiseRows)
        {
            // The three quantity columns stay null so the printed sheet has empty cells to write
            // counts in. Column names must match the report's data fields.
            DataSet CheckListDS = new DataSet();
            // Tables.Add() creates one table with a default name, which is then given the columns
            // below.
            CheckListDS.Tables.Add();
            DataColumn categoryCodeColumn = new DataColumn("类别编号", System.Type.GetType("System.String"));
            DataColumn categoryFullNameColumn = new DataColumn("分类全称", System.Type.GetType("System.String"));
            DataColumn merchandiseIDColumn = new DataColumn("商品内码", System.Type.GetType("System.String"));
            DataColumn merchandiseNameColumn = new DataColumn("商品名称", System.Type.GetType("System.String"));
            DataColumn balanceAmountColumn = new DataColumn("账面数量", System.Type.GetType("System.Decimal"));
            DataColumn countedAmountColumn = new DataColumn("盘点数量", System.Type.GetType("System.Decimal"));
            DataColumn surplusColumn = new DataColumn("盈亏数量", System.Type.GetType("System.Decimal"));
            CheckListDS.Tables[0].Columns.Add(categoryCodeColumn);
            CheckListDS.Tables[0].Columns.Add(categoryFullNameColumn);
            CheckListDS.Tables[0].Columns.Add(merchandiseIDColumn);
            CheckListDS.Tables[0].Columns.Add(merchandiseNameColumn);
            CheckListDS.Tables[0].Columns.Add(balanceAmountColumn);
            CheckListDS.Tables[0].Columns.Add(countedAmountColumn);
            CheckListDS.Tables[0].Columns.Add(surplusColumn);

            for (int RowIndex = 0; RowIndex < merchandiseRows.Length; RowIndex++)
            {
                string merchandiseID = merchandiseRows[RowIndex]["商品内码"].ToString();
                string categoryCode = merchandiseRows[RowIndex]["商品类别"].ToString();
                DataRow NewRow = CheckListDS.Tables[0].NewRow();
                NewRow["类别编号"] = categoryCode;
                // The full category name is filled in per row from the category code.
                NewRow["分类全称"] = ClassStaticData.MerchandiseInfo.GetCategoryFullName(categoryCode);
                NewRow["商品内码"] = merchandiseID;
                // The printed name follows the system's merchandise name mode for each ID.
                NewRow["商品名称"] = ClassStaticData.MerchandiseInfo.GetMerchandiseShowNameByID(merchandiseID
                    , ClassStaticData.SystemParameter.MerchandiseNameMode);
                CheckListDS.Tables[0].Rows.Add(NewRow);
            }
            return CheckListDS;
        }

        /// <summary>
        /// 商品列表按键事件：回车输入盘点数量，Esc退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewMerchandiseList_KeyDown(object sender, KeyEventArgs e)
        {

            // Handled keeps the grid from moving to the next row. Enter opens amount entry
            // instead, and Esc closes the form.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                buttonInputAmount_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                buttonQuit_Click(sender, e);
            }
        }

        // 调整分类树面板大小
        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // The category pane is capped at 350 pixels.
            if (splitContainer1.SplitterDistance > 350)
            {
                splitContainer1.SplitterDistance = 350;
            }
        }

        /// <summary>
        /// 盘点进度提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewMerchandiseList_CurrentCellChanged(object sender, EventArgs e)
        {
            RefreshTipMessage();
        }

        /// <summary>
        /// Builds the status text from the grid's row count and the current row.
        /// </summary>
        private void RefreshTipMessage()
        {
            // RowCount counts grid rows, so items appended through the quick-locate box are
            // included.
            int totalRows = this.dataGridViewMerchandiseList.RowCount;
            int current = 0;
            if (this.dataGridViewMerchandiseList.CurrentCell != null)
            {
                Point currentCell = this.dataGridViewMerchandiseList.CurrentCellAddress;
                // The position is 1-based, and 0 when there is no current cell. The fifth of 20
                // rows shows 第 5 种 with 共计 20.
                current = currentCell.Y + 1;
            }
            string viewContent = "当前分类共计 " + totalRows.ToString() + " 种商品  现在是第 "
                + current.ToString() + " 种商品";
            this.toolStripStatusLabelDetail.Text = viewContent;
        }

        /// <summary>
        /// Context-menu route to amount entry for the selected row.
        /// </summary>
        private void 输入盘点数量ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This honours the disabled state used during loading, like the double-click.
            if (this.buttonInputAmount.Enabled)
            {
                buttonInputAmount_Click(sender, e);
            }
        }

        /// <summary>
        /// Passing true makes InputAmount use the grid's current row.
        /// </summary>
        private void buttonInputAmount_Click(object sender, EventArgs e)
        {
            InputAmount(true);
        }

        /// <summary>
        /// 输入商品盘点数量
        /// </summary>
        /// <param name="merchandiseSelected">true:在主界面中已经选择；false:在手机界面中选择</param>
        private void InputAmount(bool merchandiseSelected)
        {
            // The first count entry saves the base info, with its confirmation prompt. If the user
            // declines or the save fails, nothing else happens.
            if (!baseInfoSaved)
            {
                // SaveCheckStorageBaseInfo shows its own prompt and errors, so a false result
                // needs no message here.
                baseInfoSaved = SaveCheckStorageBaseInfo();
            }
            if (baseInfoSaved)
            {
                string merchandiseID = "";
                // The warehouse text is passed to the amount window as shown, and after the header
                // save it can no longer change.
                string warehouse = this.comboBoxWarehouse.Text.Trim();
                // With the ID still empty this is the unit of an empty ID, which is what the
                // no-selection branch passes on.
                string unitName = ClassStaticData.MerchandiseInfo.GetMerchandiseUnit(merchandiseID);
                if (!merchandiseSelected)
                {
                    // With merchandiseSelected false, the amount window opens without a
                    // merchandise ID.
                    FormInputCheckStorageAmount2 Window = new FormInputCheckStorageAmount2(this, currentCheckStorageID,
                        warehouse, merchandiseID, unitName);
                    // The window gets this form through its first argument, and ShowDialog blocks
                    // until it closes.
                    Window.ShowDialog();
                }
                else
                {
                    if (this.dataGridViewMerchandiseList.CurrentCell != null)
                    {
                        // Several selected rows are refused; the amount window steps through rows
                        // from the chosen start.
                        if (dataGridViewMerchandiseList.SelectedRows.Count > 1)
                        {
                            ClassStaticData.ShowMessage(this, "请选择要输入盘点数量的商品。\n\n如果您想要连续输入多个商品的盘点数量，你不需要选中多个商品，只要选择开始输入的第一个商品即可，系统会按照顺序自动提示您逐个输入商品的盘点数量。", "操作无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            // The row comes from the current cell, which with full-row selection
                            // is the selected row.
                            int Row = dataGridViewMerchandiseList.CurrentCellAddress.Y;
                            merchandiseID = dataGridViewMerchandiseList["商品内码", Row].Value.ToString();
                            unitName = ClassStaticData.MerchandiseInfo.GetMerchandiseUnit(merchandiseID);
                            FormInputCheckStorageAmount2 Window = new FormInputCheckStorageAmount2(this, currentCheckStorageID,
                                warehouse, merchandiseID, unitName);
                            Window.ShowDialog();
                        }
                    }
                    else
                    {
                        ClassStaticData.ShowMessage(this, "请先选择需要输入盘点数量的商品。", "操作无效",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        dataGridViewMerchandiseList.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the amount window without an item chosen in advance.
        /// </summary>
        private void buttonCheckMerchandise_Click(object sender, EventArgs e)
        {
            InputAmount(false);
        }

        /// <summary>
        /// 返回商品盘点表中对应的商品已经递交的盘点数量
        /// </summary>
        /// <param name="merchandiseID">商品内码</param>
        /// <returns>商品盘点数量</returns>
        public decimal GetCurrentCheckedAmount(string merchandiseID)
        {
            ClassCheckStorageDetail currentCheckStorageDetail =
                (ClassCheckStorageDetail)ClassStaticData.CheckStorage.CheckStorageDetail[this.operatingCheckStorageRow];
            // This reads from the live detail object. The result for an item not on the sheet is
            // decided by GetChechedAmount.
            decimal checkedAmount = currentCheckStorageDetail.GetChechedAmount(merchandiseID);
            return checkedAmount;
        }

        private void FormInputCheckStorage2_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so F1 reaches the form whatever control has focus. The help topic
            // is keyed by the window title, which depends on the mode.
            if (e.KeyCode == Keys.F1)
            {
                FormHelp Window = new FormHelp(this.Text.Trim());
                Window.ShowDialog();
            }
        }

        /// <summary>
        /// The title-bar help button opens the same help window as F1.
        /// </summary>
        private void FormInputCheckStorage2_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            FormHelp Window = new FormHelp(this.Text.Trim());
            Window.ShowDialog();
        }

        /// <summary>
        /// The help icon at the top right opens the same help window, chosen by the title.
        /// </summary>
        private void pictureBoxHelp_Click(object sender, EventArgs e)
        {
            FormHelp Window = new FormHelp(this.Text.Trim());
            Window.ShowDialog();
        }

        /// <summary>
        /// 光标离开盘点单编号时
        /// </summary>
        private void textBoxCheckStorageID_Leave(object sender, EventArgs e)
        {
            // This runs only for a new sheet whose text is not the placeholder. Empty text goes
            // back to the placeholder. Any other ID without a leading "PD" (any case) gets it
            // added: "0012" becomes "PD0012", "pd0012" stays, and "7" becomes "PD7".
            string checkStorageID = textBoxCheckStorageID.Text.Trim();
            if (this.currentCheckStorageID == "" && checkStorageID != "自动生成盘点表编号")
            {
                if (checkStorageID == "")
                {
                    checkStorageID = "自动生成盘点表编号";
                    textBoxCheckStorageID.Text = checkStorageID;
                }
                else if (checkStorageID.Length < 2 || checkStorageID.Substring(0, 2).ToUpper() != "PD")
                {
                    checkStorageID = "PD" + checkStorageID;
                    textBoxCheckStorageID.Text = checkStorageID;
                }
            }
        }

        /// <summary>
        /// 是否在商品盘点列表中显示账面数量
        /// </summary>
        private void checkBoxShowBalance_CheckedChanged(object sender, EventArgs e)
        {
            // Old balances are cleared first so a warehouse change never leaves the previous
            // warehouse's figures on uncounted rows. Counted rows keep the book quantity stored on
            // the sheet.
            if (dataGridViewMerchandiseList.Rows.Count > 0)
            {
                if (checkBoxShowBalance.Checked)
                {
                    HideBalance();
                    StartGetBalance();
                }
                else
                {
                    HideBalance();
                }
            }
        }

        /// <summary>
        /// 隐藏账面剩余数量
        /// </summary>
        private void HideBalance()
        {
            // This runs on the UI thread and edits displayDS in place, so the bound grid shows the
            // blanks at once. A balance thread from an earlier pass may still write afterwards,
            // subject to the checks in GetBalance.
            for (int RowIndex = 0; RowIndex < displayDS.Tables[0].Rows.Count; RowIndex++)
            {
                if (displayDS.Tables[0].Rows[RowIndex]["盘点数量"] == System.DBNull.Value)
                {
                    displayDS.Tables[0].Rows[RowIndex]["账面数量"] = System.DBNull.Value;
                }
            }
        }

        /// <summary>
        /// 启动后台线程获取账面数量
        /// </summary>
        private void StartGetBalance()
        {
            // No lookup runs without a real warehouse. The thread is a background thread, so it
            // does not keep the process alive after the form closes.
            if (!this.CurrentWarehouse.Equals("") && !this.CurrentWarehouse.Equals("- 请选择 -")
                && !this.CurrentWarehouse.Equals("- 请输入或选择 -"))
            {
                // Each call starts a new thread. An older one is not stopped and keeps going until
                // its checks stop it from writing or its list runs out.
                Thread FillThread = new Thread(new ThreadStart(GetBalance));
                FillThread.IsBackground = true;
                FillThread.Start();
            }
        }

        /// <summary>
        /// 从库存数据库读取指定商品在当前店铺/仓库中的剩余数量
        /// </summary>
        private void GetBalance()
        {
            string merchandiseID = "";
            // Any exception ends the pass quietly. Rows not yet reached then show no book
            // quantity.
            try
            {
                // These locals are filled on the UI thread and then read by this thread, so access
                // to the bound DataTable stays on the thread that owns it.
                DataTable balanceTable = null;
                string warehouse = "";
                List<DataRow> uncountedRows = new List<DataRow>();
                List<string> uncountedIDs = new List<string>();
                // Invoke blocks until the snapshot is taken on the UI thread. It throws once the
                // form is closed, and the catch then ends the thread.
                this.Invoke((MethodInvoker)delegate
                {
                    balanceTable = displayDS.Tables[0];
                    warehouse = this.CurrentWarehouse;
                    for (int RowIndex = 0; RowIndex < balanceTable.Rows.Count; RowIndex++)
                    {
                        if (balanceTable.Rows[RowIndex]["盘点数量"] == System.DBNull.Value)
                        {
                            uncountedRows.Add(balanceTable.Rows[RowIndex]);
                            uncountedIDs.Add(balanceTable.Rows[RowIndex]["商品内码"].ToString());
                        }
                    }
                });
                // The database lookups run here, off the UI thread, one item at a time.
                for (int Index = 0; Index < uncountedRows.Count; Index++)
                {
                    merchandiseID = uncountedIDs[Index];
                    DataSet tempDS = new DataSet();
                    string errorMessage = "";
                    // A failed lookup skips the item and leaves its book quantity blank.
                    if (ClassStaticData.MerchandiseStorage.GetMerchandiseStorageBalanceList(merchandiseID, ref tempDS, ref errorMessage))
                    {
                        decimal balance = ComputeBalance(warehouse, tempDS);
                        DataRow balanceRow = uncountedRows[Index];
                        // Each result is written through Invoke, so the test below sees any change
                        // made on screen between lookups.
                        this.Invoke((MethodInvoker)delegate
                        {
                            // Example: if the user picks another category during the pass,
                            // displayDS.Tables[0] is a new table and nothing more is written. A
                            // new warehouse, an unchecked box, a removed row or a row counted
                            // meanwhile stops the write the same way.
                            if (balanceTable == displayDS.Tables[0] && warehouse.Equals(this.CurrentWarehouse)
                                && checkBoxShowBalance.Checked
                                && balanceRow.RowState != DataRowState.Deleted && balanceRow.RowState != DataRowState.Detached
                                && balanceRow["盘点数量"] == System.DBNull.Value)
                            {
                                balanceRow["账面数量"] = balance;
                            }
                        });
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 从每种商品的可用数量列表数据集找计算出当前仓库的数量余额
        /// </summary>
        /// <param name="Warehouse">当前选择的仓库</param>
        /// <param name="tempDS">每种商品的可用数量列表数据集</param>
        /// <returns>所选商品与店铺/仓库数据库内的商品数量余额</returns>
        private decimal ComputeBalance(string Warehouse, DataSet tempDS)
        {
            // The first balance row whose 仓库 matches (trimmed, case-sensitive) wins, and no match
            // gives 0. With rows A:5 and B:8, warehouse B gives 8.
            decimal Amount = 0.0M;
            for (int Row = 0; Row < tempDS.Tables[0].Rows.Count; Row++)
            {
                string BalanceWarehouse = tempDS.Tables[0].Rows[Row]["仓库"].ToString();
                if (Warehouse.Trim() == BalanceWarehouse.Trim())
                {
                    // decimal.Parse uses the current culture. A value it cannot read throws, and
                    // GetBalance's catch ends the pass.
                    Amount = decimal.Parse(tempDS.Tables[0].Rows[Row]["数量余额"].ToString());
                    break;
                }
            }
            return Amount;
        }

        /// <summary>
        /// 对商品分类列表的内容重新赋值，以进行账面数量刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxWarehouse_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This is also raised when LoadWarehouseList sets SelectedIndex, so CurrentWarehouse
            // follows programmatic selection too. The background balance reader uses this field,
            // not the combo.
            this.CurrentWarehouse = this.comboBoxWarehouse.Text;
            // The handler reads neither argument, so null sender and args are enough.
            checkBoxShowBalance_CheckedChanged(null, null);
        }

        private void buttonImportFromExcel_Click(object sender, EventArgs e)
        {
            ClassUserInfo UserInfo = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
            if (UserInfo.UserID.Equals("演示用户甲") || UserInfo.UserID.Equals("演示用户乙") || UserInfo.UserID.Equals("示例客户甲")
                || UserInfo.UserID.Equals("示例客户丙") || UserInfo.UserID.Equals("示例客户丁") || UserInfo.UserID.Equals("示例客户戊"))
            {
                // The user-ID test is repeated because the button's visibility is set separately
                // in the constructor.
                ImportFromExcelByHeader();
            }
        }

        /// <summary>
        /// 导入盘点信息 可以修改模板的
        /// </summary>
        private void ImportFromExcelByColumn()
        {
            string fileName = ClassData.OpenExcelFile();
            if (!fileName.Equals(""))
            {
                string excelConnection = @"Provider=Microsoft.Ace.OleDb.12.0;data source=" + fileName +
                ";Extended Properties='Excel 12.0 Xml; HDR=NO; IMEX=1'";
                OleDbConnection conn = new OleDbConnection(excelConnection);
                try
                {
                    conn.Open();
                    string selectCmd = "select * from [商品盘点信息$]";
                    OleDbDataAdapter da = new OleDbDataAdapter();
                    da.SelectCommand = new OleDbCommand(selectCmd, conn);
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables.Count > 0)
                    {
                        if (ds.Tables[0].Rows.Count > 1)
                        {
                            if (!baseInfoSaved)
                            {
                                baseInfoSaved = SaveCheckStorageBaseInfo();
                            }
                            if (baseInfoSaved)
                            {
                                bool result = true;
                                string tiaomaCode = "";
                                string checkResultString = "";
                                #region 数据检查
                                ClassWaitMessage WaitForm = new ClassWaitMessage("正在检查导入数据信息，请稍等......");
                                WaitForm.Show();
                                for (int i = 1; i < ds.Tables[0].Rows.Count; i++)
                                {
                                    tiaomaCode = ds.Tables[0].Rows[i]["F1"].ToString();
                                    DataRow[] rows1 = displayDS.Tables[0].Select("条形码='" + tiaomaCode + "'");
                                    if (rows1.Length < 1)
                                    {
                                        checkResultString += "条形码：" + tiaomaCode + "没有匹配商品！\n";
                                    }
                                    if (rows1.Length > 1)
                                    {
                                        checkResultString += "严重问题 条形码：" + tiaomaCode + " 有个多个商品与其匹配：\n";
                                        for (int j = 0; j < rows1.Length; j++)
                                        {
                                            checkResultString += rows1[j]["商品名称"].ToString() + "\n";
                                        }
                                    }
                                }                              
                                if (checkResultString.IndexOf("严重问题") >= 0)//严重问题
                                {
                                    WaitForm.Hide();
                                    FormShowMessage w1 = new FormShowMessage("严重问题：", checkResultString, false);
                                    w1.ShowDialog(this);
                                    result = false;
                                }
                                else //如果没有问题 进行存在问题的提示
                                {
                                    for (int i = 0; i < displayDS.Tables[0].Rows.Count; i++)
                                    {
                                        tiaomaCode = displayDS.Tables[0].Rows[i]["条形码"].ToString();
                                        DataRow[] rows2 = ds.Tables[0].Select("F1='" + tiaomaCode + "'");
                                        if (rows2.Length < 1)
                                        {
                                            checkResultString += "条形码：" + tiaomaCode + " 商品“" +
                                                displayDS.Tables[0].Rows[i]["商品名称"].ToString() + "”在盘点表但是未在盘点的Excel中出现；\n";
                                        }
                                        if (rows2.Length > 1)
                                        {

                                            checkResultString += "严重问题 条形码：" + tiaomaCode + " 在Excel文件中出现多次，请合并并汇数量：\n";
                                        }
                                    }

                                    if (checkResultString.IndexOf("严重问题") >= 0) //第二次数据检查 如果信息Excel里有 盘点信息也有 问题检查
                                    {
                                        WaitForm.Hide();
                                        FormShowMessage w1 = new FormShowMessage("严重问题：", checkResultString, false);
                                        w1.ShowDialog(this);
                                        result = false;
                                    }
                                    else if (!checkResultString.Equals(""))
                                    {
                                        WaitForm.Hide();
                                        checkResultString += "\n是否仍要导入盘点结果？";
                                        FormShowMessage w1 = new FormShowMessage("经检查导入数据有以下可疑信息，请核实：", checkResultString, true);
                                        if (w1.ShowDialog(this) == DialogResult.No)
                                        {
                                            result = false;
                                        }

                                    }
                                    else
                                    {
                                        WaitForm.Hide();
                                    }
                                }

                                #endregion
                                #region 保存
                                if (result)
                                {
                                    string errorMessage = "";
                                    string merchandiseID = "";
                                    string warehouse = this.comboBoxWarehouse.Text.Trim();
                                    string unitName = "";
                                    DataSet displayDS1 = displayDS.Copy();
                                    decimal countSum = 0;
                                    decimal amount = 0;
                                    string show = "";
                                    int num = 0;
                                    int TotalNum = displayDS1.Tables[0].Rows.Count;
                                    WaitForm.Show();
                                    for (int k = 0; k < TotalNum; k++)
                                    {
                                        num = k + 1;
                                        merchandiseID = displayDS1.Tables[0].Rows[k]["商品内码"].ToString();
                                        show = ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(merchandiseID);
                                        WaitForm.setShowMessage("当前商品：" + show + "\n正在盘点第 "
                                            + num.ToString() + " 种商品，共 "
                                            + TotalNum.ToString() + " 中商品，请稍等......");

                                        unitName = ClassStaticData.MerchandiseInfo.GetMerchandiseUnit(merchandiseID);
                                        tiaomaCode = displayDS1.Tables[0].Rows[k]["条形码"].ToString();
                                        DataRow[] countRows = ds.Tables[0].Select("F1='" + tiaomaCode + "'");
                                        if (countRows.Length == 0)
                                        {
                                            countSum = 0;
                                        }
                                        else
                                        {
                                            countSum = decimal.Parse(countRows[0]["F2"].ToString());
                                        }

                                        amount = GetBalance(warehouse, merchandiseID, ref errorMessage);

                                        SaveCheckStorageDetail("正常", merchandiseID, show, unitName, amount, countSum, ref errorMessage);
                                    }
                                    WaitForm.Hide();
                                    if (!errorMessage.Equals(""))
                                    {
                                        WaitForm.Hide();
                                        if (errorMessage.IndexOf("违反了 PRIMARY KEY 约束 'PK_盘点表详细信息'") >= 0)
                                        {
                                            ClassStaticData.ShowMessage("该分类商品的盘点已经通过Excel导入过，不能再次导入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                        else
                                        {
                                            ClassStaticData.ShowMessage(errorMessage, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        WaitForm.Hide();
                                        ClassStaticData.ShowMessage(this, "导入成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                }
                                #endregion
                            }
                            
                        }
                        else
                        {
                            ClassStaticData.ShowMessage("“商品盘点信息”表中没有检索到有效数据。", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        ClassStaticData.ShowMessage("没有在Excel文件中找到“商品盘点信息”表。请检查模板。", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }

                catch (Exception ex)
                {
                    ClassStaticData.ShowMessage(ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        /// <summary>
        /// 导入盘点信息 可以修改模板的
        /// </summary>
        private void ImportFromExcelByHeader() 
        {
            // An empty file name ends the import with nothing changed.
            string fileName = ClassData.OpenExcelFile();
            if (!fileName.Equals(""))
            {
                ClassWaitMessage WaitForm = new ClassWaitMessage("正在从Excel导入数据信息，请稍等......");
                WaitForm.Show();
                // HDR=YES makes the first sheet row supply the column names 商品条码 and 数量. IMEX=1
                // makes the ACE provider read mixed-type columns as text. The sheet must be named
                // 商品盘点信息.
                string excelConnection = @"Provider=Microsoft.Ace.OleDb.12.0;data source=" + fileName  +
                ";Extended Properties='Excel 12.0 Xml; HDR=YES; IMEX=1'";
                // The connection opens inside try, so a missing provider or an unreadable file
                // lands in the catch below.
                OleDbConnection conn = new OleDbConnection(excelConnection);
                try
                {
                    conn.Open();
                    string selectCmd = "select * from [商品盘点信息$]";
                    OleDbDataAdapter da = new OleDbDataAdapter();
                    da.SelectCommand = new OleDbCommand(selectCmd, conn);
                    DataSet ds = new DataSet();
                    // Fill reads the whole sheet into ds.Tables[0]. With HDR=YES the header row is
                    // not included as data.
                    da.Fill(ds);
                    WaitForm.Hide();
                    if (ds.Tables.Count > 0)
                    {
                        // newds keeps only the barcode as text and the quantity as a number, and
                        // the Select filters below query it by these column names.
                        DataSet newds = new DataSet();
                        DataTable dt = new DataTable();
                        DataColumn tempColumn = new DataColumn("商品条码", System.Type.GetType("System.String"));
                        dt.Columns.Add(tempColumn);
                        tempColumn = new DataColumn("数量", System.Type.GetType("System.Double"));
                        dt.Columns.Add(tempColumn);
                        newds.Tables.Add(dt);

                        // Every Excel row is copied. A blank or non-numeric 数量 makes decimal.Parse
                        // throw, and the catch below reports it.
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            DataRow row = newds.Tables[0].NewRow();
                            // A missing 商品条码 or 数量 column makes these lookups throw, which the
                            // catch reports as its raw message.
                            row["商品条码"] = ds.Tables[0].Rows[i]["商品条码"].ToString();
                            row["数量"] = decimal.Parse(ds.Tables[0].Rows[i]["数量"].ToString());
                            newds.Tables[0].Rows.Add(row);
                        }

                        // Base info is saved before the barcode checks. So if the user declines
                        // the import later, the new sheet stays saved.
                        if (!baseInfoSaved)
                        {
                            baseInfoSaved = SaveCheckStorageBaseInfo();
                        }
                        if (baseInfoSaved)
                        {
                            bool result = true;
                            string tiaomaCode = "";
                            string checkResultString = "";
                            #region 数据检查
                            // A new wait window is created for this phase, since the first one is
                            // already hidden.
                            WaitForm = new ClassWaitMessage("正在检查导入数据信息，请稍等......");
                            WaitForm.Show();
                            // This first pass matches Excel rows only against items of the
                            // category now shown. An unmatched barcode is a warning; a barcode
                            // matching several listed items blocks the import.
                            for (int i = 0; i < newds.Tables[0].Rows.Count; i++)
                            {
                                tiaomaCode = newds.Tables[0].Rows[i]["商品条码"].ToString();
                                // displayDS holds only the category now shown, so the barcode of
                                // an item in another category is reported here as unmatched and is
                                // not imported.
                                DataRow[] rows1 = displayDS.Tables[0].Select("条形码='" + tiaomaCode + "'");
                                if (rows1.Length < 1)
                                {
                                    checkResultString += "条形码：" + tiaomaCode + "  在Excel中，但是没有匹配商品！\n";
                                }
                                if (rows1.Length > 1)
                                {
                                    checkResultString += "严重问题 条形码：" + tiaomaCode + "  有多个商品与其匹配：\n";
                                    for (int j = 0; j < rows1.Length; j++)
                                    {
                                        checkResultString += rows1[j]["商品名称"].ToString() + "\n";
                                    }
                                }
                            }
                            // The word 严重问题 in the collected text is what blocks the import, so
                            // only blocking messages may contain it.
                            if (checkResultString.IndexOf("严重问题") >= 0)//严重问题
                            {
                                WaitForm.Hide();
                                FormShowMessage w1 = new FormShowMessage("严重问题：", checkResultString, false);
                                w1.ShowDialog(this);
                                result = false;
                            }
                            else //如果没有问题 进行存在问题的提示
                            {
                                // This second pass walks the listed items. An item missing from
                                // Excel is a warning and is later saved with count 0. A barcode
                                // that appears several times in Excel blocks the import. Items
                                // without a barcode are skipped here.
                                for (int i = 0; i < displayDS.Tables[0].Rows.Count; i++)
                                {
                                    tiaomaCode = displayDS.Tables[0].Rows[i]["条形码"].ToString();
                                    if (tiaomaCode.Length > 0)
                                    {
                                        DataRow[] rows2 = newds.Tables[0].Select("商品条码='" + tiaomaCode + "'");
                                        if (rows2.Length < 1)
                                        {
                                            checkResultString += "条形码：" + tiaomaCode + " 商品“" +
                                                displayDS.Tables[0].Rows[i]["商品名称"].ToString() + "”在盘点表但是未在盘点的Excel中出现；\n";
                                        }
                                        if (rows2.Length > 1)
                                        {

                                            checkResultString += "严重问题 条形码：" + tiaomaCode + " 在Excel文件中出现多次，请合并数量：\n";
                                        }
                                    }
                                }

                                if (checkResultString.IndexOf("严重问题") >= 0) //第二次数据检查 如果信息Excel里有 盘点信息也有 问题检查
                                {
                                    WaitForm.Hide();
                                    FormShowMessage w1 = new FormShowMessage("严重问题：", checkResultString, false);
                                    w1.ShowDialog(this);
                                    result = false;
                                }
                                else if (!checkResultString.Equals(""))
                                {
                                    // Only an explicit No stops the import. Any other result from
                                    // the dialog lets it continue.
                                    WaitForm.Hide();
                                    checkResultString += "\n是否仍要导入盘点结果？";
                                    FormShowMessage w1 = new FormShowMessage("经检查导入数据有以下可疑信息，请核实：", checkResultString, true);
                                    if (w1.ShowDialog(this) == DialogResult.No)
                                    {
                                        result = false;
                                    }

                                }
                                else
                                {
                                    WaitForm.Hide();
                                }
                            }

                            #endregion
                            #region 保存
                            if (result)
                            {
                                string errorMessage = "";
                                string merchandiseID = "";
                                // The warehouse text is used for every book-quantity lookup in
                                // this pass.
                                string warehouse = this.comboBoxWarehouse.Text.Trim();
                                string unitName = "";
                                // This iterates a copy because each SaveCheckStorageDetail call
                                // changes displayDS.
                                DataSet displayDS1 = displayDS.Copy();
                                string merchandiseName = "";
                                decimal countSum = 0;
                                decimal amount = 0;
                                int num = 0;
                                int TotalNum = displayDS1.Tables[0].Rows.Count;
                                WaitForm = new ClassWaitMessage("正在从Excel导入数据信息，请稍等......");
                                WaitForm.Show();
                                for (int k = 0; k < TotalNum; k++)
                                {
                                    num = k + 1;
                                    merchandiseName = displayDS1.Tables[0].Rows[k]["商品名称"].ToString();                                   
                                    WaitForm.setShowMessage("当前商品：" + merchandiseName + "\n正在盘点第 "
                                        + num.ToString() + " 种商品，共 "
                                        + TotalNum.ToString() + " 中商品，请稍等......");

                                    merchandiseID = displayDS1.Tables[0].Rows[k]["商品内码"].ToString();
                                    unitName = ClassStaticData.MerchandiseInfo.GetMerchandiseUnit(merchandiseID);
                                    tiaomaCode = displayDS1.Tables[0].Rows[k]["条形码"].ToString();
                                    DataRow[] countRows = newds.Tables[0].Select("商品条码='" + tiaomaCode + "'");
                                    if (countRows.Length > 0)
                                    {
                                        // Duplicate barcodes were blocked above, so at most one
                                        // Excel row matches and its quantity is taken.
                                        countSum = decimal.Parse(countRows[0]["数量"].ToString());
                                    }
                                    else
                                    {
                                        // Example: an item with book quantity 4 that is missing
                                        // from Excel is saved with count 0 and surplus −4.
                                        countSum = 0;
                                    }
                                    string balanceError = "";
                                    // The book quantity is taken as of now through GetBalance, for
                                    // every listed item.
                                    amount = GetBalance(warehouse, merchandiseID, ref balanceError);
                                    // Balance errors join the same text as save errors, so any of
                                    // them turns the final message into an error box.
                                    errorMessage += balanceError;
                                    // Items are saved in "正常" mode, which adds a new detail row.
                                    // An item already on the sheet makes the add fail, and the
                                    // primary-key text tested below turns that into the "already
                                    // imported" message.
                                    SaveCheckStorageDetail("正常", merchandiseID, merchandiseName, unitName, amount, countSum, ref errorMessage);
                                }
                                WaitForm.Hide();
                                if (!errorMessage.Equals(""))
                                {
                                    WaitForm.Hide();
                                    if (errorMessage.IndexOf("违反了 PRIMARY KEY 约束 'PK_盘点表详细信息'") >= 0)
                                    {
                                        ClassStaticData.ShowMessage("该分类商品的盘点已经通过Excel导入过，不能再次导入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    else
                                    {
                                        // All collected errors are shown together after the loop,
                                        // and the items before a failure may have been saved.
                                        ClassStaticData.ShowMessage(errorMessage, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    WaitForm.Hide();
                                    ClassStaticData.ShowMessage(this, "导入成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                            #endregion
                        }
                    }
                    else
                    {
                        WaitForm.Hide();
                        ClassStaticData.ShowMessage("没有在Excel文件中找到“商品盘点信息”表。请检查模板。", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    // The connection is closed here on the normal path, and the catch closes it on
                    // failure.
                    conn.Close();
                }

                catch (Exception ex)
                {
                    conn.Close();
                    // This hides the most recent wait window. The earlier ones were already hidden
                    // when their phase ended.
                    WaitForm.Hide();
                    // These branches match exact Chinese runtime messages, so they fire only under
                    // a Chinese UI culture. Elsewhere the raw message is shown.
                    if (ex.Message.Equals("无法在 System.Double 和 System.String 上执行“=”操作。"))
                    {
                        ClassStaticData.ShowMessage(this, "请将导入模板的第一列的单元格属性设置为文本格式。", "提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else if (ex.Message.Equals("'商品盘点信息$' 不是一个有效名称。请确认它不包含无效的字符或标点，且名称不太长。"))
                    {
                        ClassStaticData.ShowMessage("没有在Excel文件中找到“商品盘点信息”表。\n请将包含条码扫描结果的excel文件中的sheet的名称改为“商品盘点信息”。", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }                   
                    else
                    {
                        ClassStaticData.ShowMessage(ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    
                }
            }

        }


        /// <summary>
        /// 取得商品账面数量
        /// </summary>
        /// <param name="warehouseName">仓库</param>
        /// <param name="merchandiseID">商品的ID</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns>账面数量</returns>
        private decimal GetBalance(string warehouseName, string merchandiseID, ref string errorMessage)
        {
            // This is the book quantity as of now; the unreciprocal amount is discarded.
            // errorMessage is overwritten on entry, not appended to.
            decimal balanceAmount = 0;
            decimal unreciprocalAmount = 0;
            errorMessage = "";
            // DateTime.Now is the local clock, not the server time that can be used for the sheet
            // date.
            ClassStaticData.MerchandiseStorage.GetOneMerchandiseStorageBalance(warehouseName, merchandiseID,
                DateTime.Now, ref unreciprocalAmount, ref balanceAmount, ref errorMessage);
            return balanceAmount;
        }

      
        /// <summary>
        /// 盘点表模板下载
        /// </summary>
        private void linkLabelDownloadModel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the template through the shell's default handler, using an address built from
            // the configured server.
            System.Diagnostics.Process.Start("http://" + ClassStaticData.SystemParameter.ServerAddress + "/calnetradownload/盘点信息模板.xls");
        }

        /// <summary>
        /// 商品检索的输入框内容发送变化
        /// </summary>
        private void textBoxShortName_TextChanged(object sender, EventArgs e)
        {
            // Any edit marks the text for a fresh lookup when the box loses focus.
            merchandiseNameState = "尚未检查";
        }

        /// <summary>
        /// 商品检索输入框按键事件：回车时将焦点转移到定位商品按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxShortName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The box is multiline, so Enter would otherwise insert a line break. Moving focus to
            // the button raises Leave, which runs the lookup.
            if (e.KeyChar == (char)Keys.Return)
            {
                e.Handled = true;
                buttonFocusMerchandise.Focus();
            }
        }

        /// <summary>
        /// 根据商品的快捷输入定位商品
        /// </summary>
        private void textBoxShortName_Leave(object sender, EventArgs e)
        {
            Control activeControl = this.ActiveControl;
            if (merchandiseNameState == "尚未检查")
            {
                string ErrorString = "";
                string ShortName = textBoxShortName.Text.Trim();
                // Input longer than 200 characters is rejected without a lookup.
                ClassData.CheckStringLength(ShortName, 200, "商品名称或编码", ref ErrorString);
                if (ErrorString == "")
                {
                    // Leaving an empty box does nothing and leaves the state as it was.
                    if (ShortName != "")
                    {
                        DataRow FoundRow = null;
                        // On success Decode clears the box and records operatingMerchandiseID.
                        // When nothing matches, it shows its own message.
                        if (Decode(ref FoundRow))
                        {
                            string ServerFlag = FoundRow["服务类商品"].ToString();
                            if (ServerFlag != "是")
                            {
                                // An item already in the grid is simply selected. An item from
                                // another category is appended to the bound table so it can be
                                // counted from here, until the next category refresh rebuilds the
                                // list.
                                DataSet dsMerchandise = (DataSet)dataGridViewMerchandiseList.DataSource;
                                // The ID comes from operatingMerchandiseID, which Decode set, and
                                // the filter compares it exactly.
                                DataRow[] rows = dsMerchandise.Tables[0].Select("商品内码='" + operatingMerchandiseID + "'");
                                if (rows.Length > 0)
                                {
                                    for (int i = 0; i < dataGridViewMerchandiseList.Rows.Count; i++)
                                    {
                                        if (dataGridViewMerchandiseList["商品内码", i].Value.ToString().Equals(operatingMerchandiseID))
                                        {
                                            dataGridViewMerchandiseList.CurrentCell = dataGridViewMerchandiseList[0, i];
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    // The new row is built the way GetDisplayDS builds one, counts
                                    // from the sheet included, but without the in-business filter,
                                    // so any non-service item can be added this way.
                                    DataRow NewRow = dsMerchandise.Tables[0].NewRow();

                                    string MerchandiseID = FoundRow["商品内码"].ToString();
                                    string UnitName = FoundRow["计量单位"].ToString();
                                    string MerchandiseName = ClassLibraryData.ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(operatingMerchandiseID);
                                    string BarCode = FoundRow["条形码"].ToString();

                                    NewRow["商品内码"] = MerchandiseID;
                                    NewRow["商品名称"] = MerchandiseName;
                                    NewRow["条形码"] = BarCode;

                                    if (checkStorageDetailDS.Tables.Count > 0)
                                    {
                                        //已经盘点过的商品要显示盘点表中的账面数量和盘点数量

                                        string MerchandiseFilter = "商品内码='" + MerchandiseID + "'";
                                        DataRow[] checkedRows = checkStorageDetailDS.Tables[0].Select(MerchandiseFilter);
                                        if (checkedRows.Length > 0)
                                        {
                                            NewRow["账面数量"] = checkedRows[0]["账面数量"];
                                            NewRow["盘点数量"] = checkedRows[0]["盘点数量"];
                                            NewRow["盈亏数量"] = checkedRows[0]["盈亏数量"];
                                            NewRow["盘点状态"] = checkedRows[0]["盘点状态"];
                                            NewRow["记账状态"] = checkedRows[0]["记账状态"];
                                        }
                                    }

                                    // Adding to the bound table adds a row to the grid, which the
                                    // loop below then makes current.
                                    dsMerchandise.Tables[0].Rows.Add(NewRow);

                                    for (int i = 0; i < dataGridViewMerchandiseList.Rows.Count; i++)
                                    {
                                        if (dataGridViewMerchandiseList["商品内码", i].Value.ToString().Equals(operatingMerchandiseID))
                                        {
                                            dataGridViewMerchandiseList.CurrentCell = dataGridViewMerchandiseList[0, i];
                                            break;
                                        }
                                    }
                                }


                            }
                            else
                            {
                                ClassStaticData.ShowMessage(this, "您输入的商品“" + this.textBoxShortName.Text + "”是一种服务类商品，不能对服务类商品进行盘点操作。", "商品无效",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                textBoxShortName.Text = "";
                                // This is set after clearing the text for the same reason. Leaving
                                // the empty box afterwards does nothing.
                                merchandiseNameState = "空";
                                textBoxShortName.Focus();
                            }
                        }
                    }
                }
                else
                {
                    ClassStaticData.ShowMessage(this, ErrorString, "商品名称或编码无效",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Leaving the box again without an edit does not repeat the message.
                    merchandiseNameState = "无效";
                    textBoxShortName.SelectAll();
                    textBoxShortName.Focus();
                }
            }
        }



        /// <summary>
        /// 从商品基本信息列表解码商品
        /// </summary>
        /// <param name="FoundRow">检索到的商品所在行</param>
        /// <returns>从商品基本信息列表中解码是否成功</returns>
        private bool Decode(ref DataRow FoundRow)
        {
            bool DecodeSuccessful = false;
            string ErrorString = "";
            // The list is refreshed first so items added since the form opened can be found.
            if (ClassStaticData.MerchandiseInfo.MerchandiseListLoadIncremental(ClassStaticData.LocalCacheConnectionString, "是", ref ErrorString))
            {
                // The trimmed box text is decoded against the list that was just refreshed.
                FoundRow = ClassStaticData.MerchandiseInfo.MerchandiseListDecode(textBoxShortName.Text.Trim(), false);
                if (FoundRow != null)
                {
                    // The text is cleared before the state is set. Clearing raises TextChanged,
                    // which would otherwise set the state back to 尚未检查.
                    textBoxShortName.Text = "";
                    merchandiseNameState = "有效";
                    operatingMerchandiseID = FoundRow["商品内码"].ToString();
                    DecodeSuccessful = true;
                }
                else
                {
                    // The state stays 尚未检查 because the text does not change, so leaving the box
                    // again repeats the lookup and this message.
                    ClassStaticData.ShowMessage(this, "无此商品，请核对后重新输入。", "商品名称或编码无效",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    textBoxShortName.SelectAll();
                    textBoxShortName.Focus();
                }
            }
            else
            {
                // A load failure shows its message, and the state stays 尚未检查, so the next Leave
                // tries again.
                ErrorString = ErrorString + "错误代码：0504090900。装载商品基本信息列表失败。\n";
                ClassStaticData.ShowMessage(this, ErrorString, "装载商品基本信息列表失败",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            return DecodeSuccessful;
        }
    }
}
