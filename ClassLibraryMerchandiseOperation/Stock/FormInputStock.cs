/*
 * Edits one purchase or return order, made of a header and numbered lines, for staff who can or
 * cannot see costs. Load removes the cost columns when needed. The first activation loads the
 * staff, vendor and account lists, then enters new mode (SetNewState) or edit mode
 * (SetModifyState). Every line operation works on the shared detail object
 * ClassStaticData.Stock.StockDetail[OperatingStockRow], so a header must be saved and
 * OperatingStockRow known before a line can be added or edited; StockBaseInfoSaved tracks whether
 * that save is still due. Header saves run CheckData and then SaveStockBaseInfo, which inserts or
 * updates the order and notifies whichever parent window opened the form. The grid shows a display
 * copy of the lines in DS, while the vendor debt labels, the whole-order discount and the printed
 * report are derived from the total and paid boxes.
 */
using System.Drawing;
using System.Windows.Forms;
using System;
using System.Data;

namespace ClassLibraryMerchandiseOperation.Stock
{
    /// <summary>
    /// Entry window for one purchase or return order. The header is written on save, or
    /// automatically before the first line is added or edited. Lines are written to the database as
    /// they are entered, which is why discarding needs the delete and restore logic in FormClosing.
    /// </summary>
    public class FormInputStock : Form
    {
        #region "初始化代码"

        //必需的设计器变量。
        private System.ComponentModel.IContainer components;
        //注意: 以下过程是 Windows 窗体设计器所必需的。
        //可以使用 Windows 窗体设计器修改此过程。
        //不要使用代码编辑器修改它。
        private ComboBox comboBoxAccount;
        /// <summary>
        /// SetReturnTips switches this label between "货款支出账户" and "退款收款账户". The same account box is
        /// therefore the paying account for a purchase and the receiving account for a return.
        /// </summary>
        private Label labelMoneyAccount;
        /// <summary>
        /// SetModifyState and buttonNewDetail_Click disable this button once the order ID can no
        /// longer change.
        /// </summary>
        private Button buttonCheckStockIDDup;
        private Label label4;
        private Button buttonCancel;
        /// <summary>
        /// Its text is joined to RunningMode to build the window title. Whatever wording
        /// SetReturnTips or SetReceiveTips last wrote here is what the title shows.
        /// </summary>
        private Label labelTitle;
        /// <summary>
        /// Accepts free text as well as list items. comboBoxVendor_Leave resolves text that matches
        /// no item through Bargainer.Decode and replaces it with the vendor's full name.
        /// </summary>
        private ComboBox comboBoxVendor;
        private GroupBox groupBoxBaseInfo;
        private DateTimePicker dateTimePickerStockDate;
        private Label labelStockID;
        /// <summary>
        /// Disabled in the designer, so the total is never typed. ShowStockBaseInfo, SetMoneyText,
        /// DeleteDetail and Discount write it, and its TextChanged handler refreshes the debt
        /// labels each time.
        /// </summary>
        private TextBox textBoxMoney;
        private Label labelStockDate;
        private Label label6;
        /// <summary>
        /// Editable combo box. CheckStaff checks the length of a typed name and passes it to
        /// Staff.UpdateList, both on selection and when focus leaves the box.
        /// </summary>
        private ComboBox comboBoxStaff;
        private Label label3;
        /// <summary>
        /// Holds either a real ID or one of the placeholder texts "自动生成进货单编号" and "自动生成退货单编号". A
        /// placeholder makes StockBaseInfoExist generate a real ID at the first save.
        /// </summary>
        private TextBox textBoxStockID;
        /// <summary>
        /// Hidden in the designer. EnableButtons changes only Enabled, so the button stays
        /// invisible whatever its enabled state.
        /// </summary>
        private Button buttonNewStockID;
        private Button buttonSaveClose;
        private Button buttonSaveNew;
        private Button buttonNewDetail;
        private Button buttonDeleteDetail;
        private GroupBox groupBoxDetailInfo;
        private Button buttonModifyDetail;
        /// <summary>
        /// Read-only, with user add and delete turned off. Every change to a line goes through
        /// FormInputStockDetail, the delete code or the discount code, and each of these then
        /// rebinds DS.
        /// </summary>
        private DataGridView dataGridView;
        /// <summary>
        /// Attached to the grid. Its three items call the add, modify and delete button handlers,
        /// and dataGridView_MouseDown hides the last two when the right-click is not on a row.
        /// </summary>
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem 新增进货商品ToolStripMenuItem;
        private ToolStripMenuItem 修改进货商品ToolStripMenuItem;
        private ToolStripMenuItem 删除进货商品ToolStripMenuItem;
        private Button buttonManagmentAccount;
        private Button buttonManagementVendor;
        private Button buttonManagementStaff;
        private Label labelPayMoney;
        /// <summary>
        /// The only money box the user types into. Its KeyDown handler records typed digits in
        /// UserModifiedPaiedMoney, and its Leave handler rejects negative or non-numeric text
        /// before any button action runs.
        /// </summary>
        private TextBox textBoxPaiedMoney;
        /// <summary>
        /// Read by ClearInfo after save-and-new. When ticked, vendor, handler and account stay as
        /// they were for the next order.
        /// </summary>
        private CheckBox checkBoxKeepInfo;
        /// <summary>
        /// Hidden in the designer. Activated, ShowStockBaseInfo and dataGridView_RowsAdded decide
        /// whether it is shown and whether it can still change, and most save, check and message
        /// code branches on its Checked state.
        /// </summary>
        private CheckBox checkBoxReturn;
        private TextBox textBoxMemo;
        private Label label1;
        private Button buttonPrintPreview;
        private Button buttonPrint;
        private Label labelReturnTip;
        /// <summary>
        /// Shows the name last passed to SetDRBalance, which is the vendor the three debt labels
        /// refer to.
        /// </summary>
        private Label labelBargainerName;
        private Label label2;
        /// <summary>
        /// labelDRBalance, labelDR and labelDRBalanceBefore hold the running balance, this order's
        /// debt and the balance before it. SetDRBalance fills all three from the server; SetDRInfo
        /// recomputes the first two from the boxes, and the report copies their text as it stands.
        /// </summary>
        private Label labelDRBalance;
        private Label labelDR;
        private Label labelDRBalanceBefore;
        private Label label5;
        private Label label7;
        private Label label8;
        /// <summary>
        /// Other code relies on the column order. Column 0 is read as the line number and column 1
        /// as the name. SetReturnTips and SetReceiveTips address price and quantity as indexes 3
        /// and 4, and Load removes indexes 5 and 3 for staff without cost permission.
        /// </summary>
        private DataGridViewTextBoxColumn 单内序号;
        private DataGridViewTextBoxColumn 商品名称;
        private DataGridViewTextBoxColumn 计量单位;
        private DataGridViewTextBoxColumn 进货单价;
        private DataGridViewTextBoxColumn 进货数量;
        private DataGridViewTextBoxColumn 金额;
        private DataGridViewTextBoxColumn 仓库;
        /// <summary>
        /// Load disables this button for staff without cost permission, because the discount works
        /// from the visible total.
        /// </summary>
        private Button buttonDiscount;
        private ToolTip toolTip;
        private PictureBox pictureBoxHelp;
        /// <summary>
        /// Set by the change handlers, and cleared after loading and after each save.
        /// </summary>
        public bool DataModified = false;
        /// <summary>
        /// Set only by save-and-close, so FormClosing skips the discard prompt.
        /// </summary>
        private bool AllDataSaved = false;
        /// <summary>
        /// ID of the order being edited, or empty for a new order. InsertStockBaseInfo sets it
        /// after the first save, and save-and-new clears it again. CheckData runs its duplicate and
        /// empty-ID checks only while it is empty.
        /// </summary>
        public string OperatingStockID = "";

        /// <summary>
        /// generateFrmJHDReport creates this window anew for each preview or print, and the button
        /// handler that used it disposes it.
        /// </summary>
        private ClassLibraryReport.Report.WinForm.FrmJHDReportPrint frmJHDReportPreview;// 报表预览窗体
        private ClassLibraryCommon.PrintReport printJHD = null;// 打印报表

        /// <summary>
        /// True once a digit is typed in the paid box. Until then the paid amount follows the
        /// total.
        /// </summary>
        private bool UserModifiedPaiedMoney = false;

        /// <summary>
        /// Each constructor sets exactly one of these three. ParentWindow1 receives list updates,
        /// row selection and order deletes. ParentWindow2 and ParentWindowAlmighty only have their
        /// saved flags set by SaveStockBaseInfo.
        /// </summary>
        private FormStock ParentWindow1;
        private ClassLibraryMerchandiseOperation.StockIndent.FormStockIndent ParentWindow2;
        private ClassLibraryMerchandiseOperation.AlmightyTrading.FormAlmighty ParentWindowAlmighty;
        /// <summary>
        /// Guards dataGridView_ColumnWidthChanged against the resizing it triggers itself.
        /// </summary>
        private bool Layoutting = false;
        /// <summary>
        /// Line number of the current row at the moment a column header is clicked, used to
        /// reselect it after sorting.
        /// </summary>
        private int CurrentKeyValue;
        /// <summary>
        /// BackupStockDate, BackupMoney and BackupPaiedMoney hold the stored header values taken by
        /// BackupStock. The amounts keep their stored sign, so RestoreStock can write them back
        /// unchanged.
        /// </summary>
        private System.DateTime BackupStockDate;
        private decimal BackupMoney;
        private decimal BackupPaiedMoney;
        /// <summary>
        /// True when opened from FormStockIndent or FormAlmighty.
        /// </summary>
        private bool autoBill = false;
        #region " Windows 窗体设计器生成的代码 "

        /// <summary>
        /// Releases the components container, which owns the context menu and the tooltip, then
        /// disposes the base form.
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
        /// Builds the controls. Each grid column's Name and DataPropertyName is a field of the
        /// detail table. That lets the code look columns up by those names, and binds them when DS
        /// is set as the data source.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClassLibraryMerchandiseOperation.Stock.FormInputStock));
            this.comboBoxAccount = new System.Windows.Forms.ComboBox();
            this.labelMoneyAccount = new System.Windows.Forms.Label();
            this.buttonCheckStockIDDup = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.comboBoxVendor = new System.Windows.Forms.ComboBox();
            this.groupBoxBaseInfo = new System.Windows.Forms.GroupBox();
            this.buttonDiscount = new System.Windows.Forms.Button();
            this.buttonManagementStaff = new System.Windows.Forms.Button();
            this.labelPayMoney = new System.Windows.Forms.Label();
            this.buttonManagementVendor = new System.Windows.Forms.Button();
            this.textBoxMoney = new System.Windows.Forms.TextBox();
            this.textBoxPaiedMoney = new System.Windows.Forms.TextBox();
            this.dateTimePickerStockDate = new System.Windows.Forms.DateTimePicker();
            this.labelStockID = new System.Windows.Forms.Label();
            this.buttonManagmentAccount = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.labelStockDate = new System.Windows.Forms.Label();
            this.comboBoxStaff = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxStockID = new System.Windows.Forms.TextBox();
            this.buttonNewStockID = new System.Windows.Forms.Button();
            this.buttonSaveClose = new System.Windows.Forms.Button();
            this.buttonSaveNew = new System.Windows.Forms.Button();
            this.buttonNewDetail = new System.Windows.Forms.Button();
            this.buttonDeleteDetail = new System.Windows.Forms.Button();
            this.groupBoxDetailInfo = new System.Windows.Forms.GroupBox();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.单内序号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.商品名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.计量单位 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.进货单价 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.进货数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.金额 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.仓库 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.新增进货商品ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.修改进货商品ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除进货商品ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textBoxMemo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonModifyDetail = new System.Windows.Forms.Button();
            this.checkBoxKeepInfo = new System.Windows.Forms.CheckBox();
            this.checkBoxReturn = new System.Windows.Forms.CheckBox();
            this.buttonPrintPreview = new System.Windows.Forms.Button();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.labelReturnTip = new System.Windows.Forms.Label();
            this.labelBargainerName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelDRBalance = new System.Windows.Forms.Label();
            this.labelDR = new System.Windows.Forms.Label();
            this.labelDRBalanceBefore = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBoxHelp = new System.Windows.Forms.PictureBox();
            this.groupBoxBaseInfo.SuspendLayout();
            this.groupBoxDetailInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxAccount
            // 
            this.comboBoxAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAccount.FormattingEnabled = true;
            this.comboBoxAccount.Location = new System.Drawing.Point(414, 66);
            this.comboBoxAccount.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxAccount.Name = "comboBoxAccount";
            this.comboBoxAccount.Size = new System.Drawing.Size(142, 28);
            this.comboBoxAccount.TabIndex = 110;
            this.comboBoxAccount.SelectedIndexChanged += new System.EventHandler(this.comboBoxAccount_SelectedIndexChanged);
            // 
            // labelMoneyAccount
            // 
            this.labelMoneyAccount.AutoSize = true;
            this.labelMoneyAccount.Location = new System.Drawing.Point(313, 70);
            this.labelMoneyAccount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelMoneyAccount.Name = "labelMoneyAccount";
            this.labelMoneyAccount.Size = new System.Drawing.Size(93, 20);
            this.labelMoneyAccount.TabIndex = 21;
            this.labelMoneyAccount.Text = "货款支出账户";
            this.labelMoneyAccount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonCheckStockIDDup
            // 
            this.buttonCheckStockIDDup.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCheckStockIDDup.ForeColor = System.Drawing.Color.Blue;
            this.buttonCheckStockIDDup.Location = new System.Drawing.Point(317, 27);
            this.buttonCheckStockIDDup.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonCheckStockIDDup.Name = "buttonCheckStockIDDup";
            this.buttonCheckStockIDDup.Size = new System.Drawing.Size(190, 28);
            this.buttonCheckStockIDDup.TabIndex = 40;
            this.buttonCheckStockIDDup.Text = "检查编号是否重复&V";
            this.buttonCheckStockIDDup.UseVisualStyleBackColor = true;
            this.buttonCheckStockIDDup.Click += new System.EventHandler(this.buttonCheckStockIDDup_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(750, 70);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(51, 20);
            this.label4.TabIndex = 3;
            this.label4.Text = "总金额";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(781, 625);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(158, 28);
            this.buttonCancel.TabIndex = 280;
            this.buttonCancel.Text = "取消&C";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("微软雅黑", 18F);
            this.labelTitle.Location = new System.Drawing.Point(410, 13);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(174, 38);
            this.labelTitle.TabIndex = 37;
            this.labelTitle.Text = "进货单";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBoxVendor
            // 
            this.comboBoxVendor.FormattingEnabled = true;
            this.comboBoxVendor.Location = new System.Drawing.Point(95, 66);
            this.comboBoxVendor.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxVendor.Name = "comboBoxVendor";
            this.comboBoxVendor.Size = new System.Drawing.Size(179, 28);
            this.comboBoxVendor.TabIndex = 90;
            this.comboBoxVendor.SelectedIndexChanged += new System.EventHandler(this.comboBoxVendor_SelectedIndexChanged);
            this.comboBoxVendor.TextChanged += new System.EventHandler(this.comboBoxVendor_TextChanged);
            this.comboBoxVendor.Enter += new System.EventHandler(this.comboBoxVendor_Enter);
            this.comboBoxVendor.Leave += new System.EventHandler(this.comboBoxVendor_Leave);
            // 
            // groupBoxBaseInfo
            // 
            this.groupBoxBaseInfo.Controls.Add(this.buttonDiscount);
            this.groupBoxBaseInfo.Controls.Add(this.buttonManagementStaff);
            this.groupBoxBaseInfo.Controls.Add(this.labelPayMoney);
            this.groupBoxBaseInfo.Controls.Add(this.buttonManagementVendor);
            this.groupBoxBaseInfo.Controls.Add(this.buttonCheckStockIDDup);
            this.groupBoxBaseInfo.Controls.Add(this.textBoxMoney);
            this.groupBoxBaseInfo.Controls.Add(this.textBoxPaiedMoney);
            this.groupBoxBaseInfo.Controls.Add(this.comboBoxVendor);
            this.groupBoxBaseInfo.Controls.Add(this.label4);
            this.groupBoxBaseInfo.Controls.Add(this.labelMoneyAccount);
            this.groupBoxBaseInfo.Controls.Add(this.comboBoxAccount);
            this.groupBoxBaseInfo.Controls.Add(this.dateTimePickerStockDate);
            this.groupBoxBaseInfo.Controls.Add(this.labelStockID);
            this.groupBoxBaseInfo.Controls.Add(this.buttonManagmentAccount);
            this.groupBoxBaseInfo.Controls.Add(this.label6);
            this.groupBoxBaseInfo.Controls.Add(this.labelStockDate);
            this.groupBoxBaseInfo.Controls.Add(this.comboBoxStaff);
            this.groupBoxBaseInfo.Controls.Add(this.label3);
            this.groupBoxBaseInfo.Controls.Add(this.textBoxStockID);
            this.groupBoxBaseInfo.Location = new System.Drawing.Point(11, 63);
            this.groupBoxBaseInfo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxBaseInfo.Name = "groupBoxBaseInfo";
            this.groupBoxBaseInfo.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxBaseInfo.Size = new System.Drawing.Size(970, 105);
            this.groupBoxBaseInfo.TabIndex = 20;
            this.groupBoxBaseInfo.TabStop = false;
            this.groupBoxBaseInfo.Text = "进货单基本信息";
            // 
            // buttonDiscount
            // 
            this.buttonDiscount.AutoSize = true;
            this.buttonDiscount.Location = new System.Drawing.Point(879, 65);
            this.buttonDiscount.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonDiscount.Name = "buttonDiscount";
            this.buttonDiscount.Size = new System.Drawing.Size(83, 30);
            this.buttonDiscount.TabIndex = 145;
            this.buttonDiscount.Text = "整单打折&T";
            this.buttonDiscount.Click += new System.EventHandler(this.buttonDiscount_Click);
            // 
            // buttonManagementStaff
            // 
            this.buttonManagementStaff.Font = new System.Drawing.Font("宋体", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonManagementStaff.Location = new System.Drawing.Point(934, 27);
            this.buttonManagementStaff.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonManagementStaff.Name = "buttonManagementStaff";
            this.buttonManagementStaff.Size = new System.Drawing.Size(28, 28);
            this.buttonManagementStaff.TabIndex = 80;
            this.buttonManagementStaff.Text = "...";
            this.buttonManagementStaff.Click += new System.EventHandler(this.buttonManagementStaff_Click);
            // 
            // labelPayMoney
            // 
            this.labelPayMoney.AutoSize = true;
            this.labelPayMoney.Location = new System.Drawing.Point(600, 70);
            this.labelPayMoney.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelPayMoney.Name = "labelPayMoney";
            this.labelPayMoney.Size = new System.Drawing.Size(65, 20);
            this.labelPayMoney.TabIndex = 22;
            this.labelPayMoney.Text = "付款金额";
            this.labelPayMoney.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonManagementVendor
            // 
            this.buttonManagementVendor.Font = new System.Drawing.Font("宋体", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonManagementVendor.Location = new System.Drawing.Point(282, 66);
            this.buttonManagementVendor.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonManagementVendor.Name = "buttonManagementVendor";
            this.buttonManagementVendor.Size = new System.Drawing.Size(28, 28);
            this.buttonManagementVendor.TabIndex = 100;
            this.buttonManagementVendor.Text = "...";
            this.buttonManagementVendor.Click += new System.EventHandler(this.buttonManagementVendor_Click);
            // 
            // textBoxMoney
            // 
            this.textBoxMoney.Enabled = false;
            this.textBoxMoney.Location = new System.Drawing.Point(804, 67);
            this.textBoxMoney.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxMoney.Name = "textBoxMoney";
            this.textBoxMoney.Size = new System.Drawing.Size(69, 26);
            this.textBoxMoney.TabIndex = 140;
            this.textBoxMoney.TextChanged += new System.EventHandler(this.textBoxMoney_TextChanged);
            // 
            // textBoxPaiedMoney
            // 
            this.textBoxPaiedMoney.Location = new System.Drawing.Point(673, 67);
            this.textBoxPaiedMoney.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxPaiedMoney.Name = "textBoxPaiedMoney";
            this.textBoxPaiedMoney.Size = new System.Drawing.Size(69, 26);
            this.textBoxPaiedMoney.TabIndex = 130;
            this.textBoxPaiedMoney.TextChanged += new System.EventHandler(this.textBoxPaiedMoney_TextChanged);
            this.textBoxPaiedMoney.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxPaiedMoney_KeyDown);
            this.textBoxPaiedMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxPaiedMoney_KeyPress);
            this.textBoxPaiedMoney.Leave += new System.EventHandler(this.textBoxPaiedMoney_Leave);
            // 
            // dateTimePickerStockDate
            // 
            this.dateTimePickerStockDate.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dateTimePickerStockDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStockDate.Location = new System.Drawing.Point(588, 28);
            this.dateTimePickerStockDate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dateTimePickerStockDate.Name = "dateTimePickerStockDate";
            this.dateTimePickerStockDate.Size = new System.Drawing.Size(153, 26);
            this.dateTimePickerStockDate.TabIndex = 60;
            this.dateTimePickerStockDate.ValueChanged += new System.EventHandler(this.dateTimePickerStockDate_ValueChanged);
            // 
            // labelStockID
            // 
            this.labelStockID.AutoSize = true;
            this.labelStockID.Location = new System.Drawing.Point(8, 31);
            this.labelStockID.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelStockID.Name = "labelStockID";
            this.labelStockID.Size = new System.Drawing.Size(79, 20);
            this.labelStockID.TabIndex = 0;
            this.labelStockID.Text = "进货单编号";
            this.labelStockID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonManagmentAccount
            // 
            this.buttonManagmentAccount.Font = new System.Drawing.Font("宋体", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonManagmentAccount.Location = new System.Drawing.Point(564, 66);
            this.buttonManagmentAccount.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonManagmentAccount.Name = "buttonManagmentAccount";
            this.buttonManagmentAccount.Size = new System.Drawing.Size(28, 28);
            this.buttonManagmentAccount.TabIndex = 120;
            this.buttonManagmentAccount.Text = "...";
            this.buttonManagmentAccount.Click += new System.EventHandler(this.buttonManagmentAccount_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(750, 31);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(51, 20);
            this.label6.TabIndex = 5;
            this.label6.Text = "经手人";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelStockDate
            // 
            this.labelStockDate.AutoSize = true;
            this.labelStockDate.Location = new System.Drawing.Point(515, 31);
            this.labelStockDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelStockDate.Name = "labelStockDate";
            this.labelStockDate.Size = new System.Drawing.Size(65, 20);
            this.labelStockDate.TabIndex = 1;
            this.labelStockDate.Text = "进货日期";
            this.labelStockDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBoxStaff
            // 
            this.comboBoxStaff.FormattingEnabled = true;
            this.comboBoxStaff.Location = new System.Drawing.Point(804, 27);
            this.comboBoxStaff.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxStaff.Name = "comboBoxStaff";
            this.comboBoxStaff.Size = new System.Drawing.Size(122, 28);
            this.comboBoxStaff.TabIndex = 70;
            this.comboBoxStaff.SelectedIndexChanged += new System.EventHandler(this.comboBoxStaff_SelectedIndexChanged);
            this.comboBoxStaff.TextChanged += new System.EventHandler(this.comboBoxStaff_TextChanged);
            this.comboBoxStaff.Enter += new System.EventHandler(this.comboBoxStaff_Enter);
            this.comboBoxStaff.Leave += new System.EventHandler(this.comboBoxStaff_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(34, 70);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "供货商";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxStockID
            // 
            this.textBoxStockID.Location = new System.Drawing.Point(95, 28);
            this.textBoxStockID.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxStockID.Name = "textBoxStockID";
            this.textBoxStockID.Size = new System.Drawing.Size(215, 26);
            this.textBoxStockID.TabIndex = 30;
            this.textBoxStockID.TextChanged += new System.EventHandler(this.textBoxStockID_TextChanged);
            this.textBoxStockID.Leave += new System.EventHandler(this.textBoxStockID_Leave);
            // 
            // buttonNewStockID
            // 
            this.buttonNewStockID.Enabled = false;
            this.buttonNewStockID.Location = new System.Drawing.Point(2, 4);
            this.buttonNewStockID.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonNewStockID.Name = "buttonNewStockID";
            this.buttonNewStockID.Size = new System.Drawing.Size(206, 28);
            this.buttonNewStockID.TabIndex = 50;
            this.buttonNewStockID.Text = "自动生成一个进货单编号&A";
            this.buttonNewStockID.Visible = false;
            this.buttonNewStockID.Click += new System.EventHandler(this.buttonNewStockID_Click);
            // 
            // buttonSaveClose
            // 
            this.buttonSaveClose.Location = new System.Drawing.Point(599, 625);
            this.buttonSaveClose.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonSaveClose.Name = "buttonSaveClose";
            this.buttonSaveClose.Size = new System.Drawing.Size(158, 28);
            this.buttonSaveClose.TabIndex = 270;
            this.buttonSaveClose.Text = "保存并退出&Q";
            this.buttonSaveClose.Click += new System.EventHandler(this.buttonSaveClose_Click);
            // 
            // buttonSaveNew
            // 
            this.buttonSaveNew.Location = new System.Drawing.Point(419, 625);
            this.buttonSaveNew.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonSaveNew.Name = "buttonSaveNew";
            this.buttonSaveNew.Size = new System.Drawing.Size(158, 28);
            this.buttonSaveNew.TabIndex = 260;
            this.buttonSaveNew.Text = "保存并新增进货单&S";
            this.buttonSaveNew.Click += new System.EventHandler(this.buttonSaveNew_Click);
            // 
            // buttonNewDetail
            // 
            this.buttonNewDetail.Location = new System.Drawing.Point(229, 351);
            this.buttonNewDetail.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonNewDetail.Name = "buttonNewDetail";
            this.buttonNewDetail.Size = new System.Drawing.Size(150, 28);
            this.buttonNewDetail.TabIndex = 190;
            this.buttonNewDetail.Text = "新增进货商品&N";
            this.buttonNewDetail.Click += new System.EventHandler(this.buttonNewDetail_Click);
            // 
            // buttonDeleteDetail
            // 
            this.buttonDeleteDetail.Location = new System.Drawing.Point(591, 351);
            this.buttonDeleteDetail.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonDeleteDetail.Name = "buttonDeleteDetail";
            this.buttonDeleteDetail.Size = new System.Drawing.Size(150, 28);
            this.buttonDeleteDetail.TabIndex = 210;
            this.buttonDeleteDetail.Text = "删除进货商品&D";
            this.buttonDeleteDetail.Click += new System.EventHandler(this.buttonDeleteDetail_Click);
            // 
            // groupBoxDetailInfo
            // 
            this.groupBoxDetailInfo.Controls.Add(this.dataGridView);
            this.groupBoxDetailInfo.Controls.Add(this.textBoxMemo);
            this.groupBoxDetailInfo.Controls.Add(this.label1);
            this.groupBoxDetailInfo.Controls.Add(this.buttonDeleteDetail);
            this.groupBoxDetailInfo.Controls.Add(this.buttonModifyDetail);
            this.groupBoxDetailInfo.Controls.Add(this.buttonNewDetail);
            this.groupBoxDetailInfo.Location = new System.Drawing.Point(11, 178);
            this.groupBoxDetailInfo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxDetailInfo.Name = "groupBoxDetailInfo";
            this.groupBoxDetailInfo.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxDetailInfo.Size = new System.Drawing.Size(970, 399);
            this.groupBoxDetailInfo.TabIndex = 160;
            this.groupBoxDetailInfo.TabStop = false;
            this.groupBoxDetailInfo.Text = "进货单详细信息";
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToOrderColumns = true;
            this.dataGridView.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.单内序号,
            this.商品名称,
            this.计量单位,
            this.进货单价,
            this.进货数量,
            this.金额,
            this.仓库});
            this.dataGridView.ContextMenuStrip = this.contextMenuStrip;
            this.dataGridView.Location = new System.Drawing.Point(12, 30);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowTemplate.Height = 23;
            this.dataGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new System.Drawing.Size(950, 286);
            this.dataGridView.TabIndex = 170;
            this.dataGridView.Text = "dataGridView1";
            this.dataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellDoubleClick);
            this.dataGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridView_ColumnWidthChanged);
            this.dataGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridView_RowsAdded);
            this.dataGridView.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dataGridView_RowsRemoved);
            this.dataGridView.Sorted += new System.EventHandler(this.dataGridView_Sorted);
            this.dataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
            this.dataGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseDown);
            // 
            // 单内序号
            // 
            this.单内序号.DataPropertyName = "单内序号";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.单内序号.DefaultCellStyle = dataGridViewCellStyle2;
            this.单内序号.HeaderText = "序号";
            this.单内序号.Name = "单内序号";
            this.单内序号.ReadOnly = true;
            this.单内序号.Width = 45;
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
            this.商品名称.Width = 250;
            // 
            // 计量单位
            // 
            this.计量单位.DataPropertyName = "计量单位";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.计量单位.DefaultCellStyle = dataGridViewCellStyle4;
            this.计量单位.HeaderText = "单位";
            this.计量单位.Name = "计量单位";
            this.计量单位.ReadOnly = true;
            this.计量单位.Width = 60;
            // 
            // 进货单价
            // 
            this.进货单价.DataPropertyName = "进货单价";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "0.00####";
            dataGridViewCellStyle5.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            dataGridViewCellStyle5.NullValue = null;
            this.进货单价.DefaultCellStyle = dataGridViewCellStyle5;
            this.进货单价.HeaderText = "进货单价";
            this.进货单价.Name = "进货单价";
            this.进货单价.ReadOnly = true;
            // 
            // 进货数量
            // 
            this.进货数量.DataPropertyName = "进货数量";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Format = "0.######";
            dataGridViewCellStyle6.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            dataGridViewCellStyle6.NullValue = null;
            this.进货数量.DefaultCellStyle = dataGridViewCellStyle6;
            this.进货数量.HeaderText = "进货数量";
            this.进货数量.Name = "进货数量";
            this.进货数量.ReadOnly = true;
            // 
            // 金额
            // 
            this.金额.DataPropertyName = "金额";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "0.00####";
            dataGridViewCellStyle7.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            dataGridViewCellStyle7.NullValue = null;
            this.金额.DefaultCellStyle = dataGridViewCellStyle7;
            this.金额.HeaderText = "金额";
            this.金额.Name = "金额";
            this.金额.ReadOnly = true;
            // 
            // 仓库
            // 
            this.仓库.DataPropertyName = "仓库";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.仓库.DefaultCellStyle = dataGridViewCellStyle8;
            this.仓库.HeaderText = "店铺/仓库";
            this.仓库.Name = "仓库";
            this.仓库.ReadOnly = true;
            this.仓库.Width = 120;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新增进货商品ToolStripMenuItem,
            this.修改进货商品ToolStripMenuItem,
            this.删除进货商品ToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(149, 70);
            // 
            // 新增进货商品ToolStripMenuItem
            // 
            this.新增进货商品ToolStripMenuItem.Name = "新增进货商品ToolStripMenuItem";
            this.新增进货商品ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.新增进货商品ToolStripMenuItem.Text = "新增进货商品";
            this.新增进货商品ToolStripMenuItem.Click += new System.EventHandler(this.新增进货商品ToolStripMenuItem_Click);
            // 
            // 修改进货商品ToolStripMenuItem
            // 
            this.修改进货商品ToolStripMenuItem.Name = "修改进货商品ToolStripMenuItem";
            this.修改进货商品ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.修改进货商品ToolStripMenuItem.Text = "修改进货商品";
            this.修改进货商品ToolStripMenuItem.Click += new System.EventHandler(this.修改进货商品ToolStripMenuItem_Click);
            // 
            // 删除进货商品ToolStripMenuItem
            // 
            this.删除进货商品ToolStripMenuItem.Name = "删除进货商品ToolStripMenuItem";
            this.删除进货商品ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.删除进货商品ToolStripMenuItem.Text = "删除进货商品";
            this.删除进货商品ToolStripMenuItem.Click += new System.EventHandler(this.删除进货商品ToolStripMenuItem_Click);
            // 
            // textBoxMemo
            // 
            this.textBoxMemo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMemo.Location = new System.Drawing.Point(68, 315);
            this.textBoxMemo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxMemo.Name = "textBoxMemo";
            this.textBoxMemo.Size = new System.Drawing.Size(894, 26);
            this.textBoxMemo.TabIndex = 180;
            this.textBoxMemo.TextChanged += new System.EventHandler(this.textBoxMemo_TextChanged);
            this.textBoxMemo.Leave += new System.EventHandler(this.textBoxMemo_Leave);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Window;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(12, 315);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 26);
            this.label1.TabIndex = 23;
            this.label1.Text = "备注";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonModifyDetail
            // 
            this.buttonModifyDetail.Location = new System.Drawing.Point(409, 351);
            this.buttonModifyDetail.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonModifyDetail.Name = "buttonModifyDetail";
            this.buttonModifyDetail.Size = new System.Drawing.Size(150, 28);
            this.buttonModifyDetail.TabIndex = 200;
            this.buttonModifyDetail.Text = "修改进货商品&M";
            this.buttonModifyDetail.Click += new System.EventHandler(this.buttonModifyDetail_Click);
            // 
            // checkBoxKeepInfo
            // 
            this.checkBoxKeepInfo.Location = new System.Drawing.Point(13, 587);
            this.checkBoxKeepInfo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxKeepInfo.Name = "checkBoxKeepInfo";
            this.checkBoxKeepInfo.Size = new System.Drawing.Size(502, 33);
            this.checkBoxKeepInfo.TabIndex = 230;
            this.checkBoxKeepInfo.Text = "新增进货单时保留当前基本信息，以方便新增类似进货单&K";
            // 
            // checkBoxReturn
            // 
            this.checkBoxReturn.AutoSize = true;
            this.checkBoxReturn.Location = new System.Drawing.Point(876, 20);
            this.checkBoxReturn.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxReturn.Name = "checkBoxReturn";
            this.checkBoxReturn.Size = new System.Drawing.Size(65, 24);
            this.checkBoxReturn.TabIndex = 10;
            this.checkBoxReturn.Text = "退货&R";
            this.checkBoxReturn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxReturn.UseVisualStyleBackColor = true;
            this.checkBoxReturn.Visible = false;
            this.checkBoxReturn.CheckedChanged += new System.EventHandler(this.checkBoxReturn_CheckedChanged);
            // 
            // buttonPrintPreview
            // 
            this.buttonPrintPreview.Location = new System.Drawing.Point(237, 625);
            this.buttonPrintPreview.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonPrintPreview.Name = "buttonPrintPreview";
            this.buttonPrintPreview.Size = new System.Drawing.Size(158, 28);
            this.buttonPrintPreview.TabIndex = 250;
            this.buttonPrintPreview.Text = "打印预览&W";
            this.buttonPrintPreview.Click += new System.EventHandler(this.buttonPrintPreview_Click);
            // 
            // buttonPrint
            // 
            this.buttonPrint.Location = new System.Drawing.Point(55, 625);
            this.buttonPrint.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(158, 28);
            this.buttonPrint.TabIndex = 240;
            this.buttonPrint.Text = "打印&P";
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // labelReturnTip
            // 
            this.labelReturnTip.AutoSize = true;
            this.labelReturnTip.BackColor = System.Drawing.SystemColors.Info;
            this.labelReturnTip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelReturnTip.Location = new System.Drawing.Point(746, 40);
            this.labelReturnTip.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelReturnTip.Name = "labelReturnTip";
            this.labelReturnTip.Size = new System.Drawing.Size(2, 22);
            this.labelReturnTip.TabIndex = 42;
            this.labelReturnTip.Visible = false;
            // 
            // labelBargainerName
            // 
            this.labelBargainerName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelBargainerName.Location = new System.Drawing.Point(85, 662);
            this.labelBargainerName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelBargainerName.Name = "labelBargainerName";
            this.labelBargainerName.Size = new System.Drawing.Size(280, 28);
            this.labelBargainerName.TabIndex = 516;
            this.labelBargainerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point(1, 662);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 28);
            this.label2.TabIndex = 515;
            this.label2.Text = "供货商";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelDRBalance
            // 
            this.labelDRBalance.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelDRBalance.Location = new System.Drawing.Point(869, 662);
            this.labelDRBalance.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDRBalance.Name = "labelDRBalance";
            this.labelDRBalance.Size = new System.Drawing.Size(122, 28);
            this.labelDRBalance.TabIndex = 514;
            this.labelDRBalance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDR
            // 
            this.labelDR.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelDR.Location = new System.Drawing.Point(661, 662);
            this.labelDR.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDR.Name = "labelDR";
            this.labelDR.Size = new System.Drawing.Size(122, 28);
            this.labelDR.TabIndex = 513;
            this.labelDR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDRBalanceBefore
            // 
            this.labelDRBalanceBefore.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelDRBalanceBefore.Location = new System.Drawing.Point(453, 662);
            this.labelDRBalanceBefore.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDRBalanceBefore.Name = "labelDRBalanceBefore";
            this.labelDRBalanceBefore.Size = new System.Drawing.Size(122, 28);
            this.labelDRBalanceBefore.TabIndex = 512;
            this.labelDRBalanceBefore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Location = new System.Drawing.Point(785, 662);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 28);
            this.label5.TabIndex = 511;
            this.label5.Text = "累计欠款";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label7.Location = new System.Drawing.Point(577, 662);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(82, 28);
            this.label7.TabIndex = 510;
            this.label7.Text = "本次欠款";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label8.Location = new System.Drawing.Point(368, 662);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(82, 28);
            this.label8.TabIndex = 509;
            this.label8.Text = "前欠款";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBoxHelp
            // 
            this.pictureBoxHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxHelp.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxHelp.Image")));
            this.pictureBoxHelp.Location = new System.Drawing.Point(949, 4);
            this.pictureBoxHelp.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pictureBoxHelp.Name = "pictureBoxHelp";
            this.pictureBoxHelp.Size = new System.Drawing.Size(32, 40);
            this.pictureBoxHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxHelp.TabIndex = 522;
            this.pictureBoxHelp.TabStop = false;
            this.pictureBoxHelp.Click += new System.EventHandler(this.pictureBoxHelp_Click);
            // 
            // FormInputStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(994, 692);
            this.ControlBox = false;
            this.Controls.Add(this.labelBargainerName);
            this.Controls.Add(this.pictureBoxHelp);
            this.Controls.Add(this.labelReturnTip);
            this.Controls.Add(this.checkBoxKeepInfo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonPrintPreview);
            this.Controls.Add(this.labelDRBalance);
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.labelDR);
            this.Controls.Add(this.labelDRBalanceBefore);
            this.Controls.Add(this.checkBoxReturn);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.groupBoxBaseInfo);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.buttonNewStockID);
            this.Controls.Add(this.buttonSaveClose);
            this.Controls.Add(this.buttonSaveNew);
            this.Controls.Add(this.groupBoxDetailInfo);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInputStock";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新增进货单";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FormInputStock_HelpButtonClicked);
            this.Activated += new System.EventHandler(this.FormInputStock_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormInputStock_FormClosing);
            this.Load += new System.EventHandler(this.FormInputStock_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormInputStock_KeyDown);
            this.groupBoxBaseInfo.ResumeLayout(false);
            this.groupBoxBaseInfo.PerformLayout();
            this.groupBoxDetailInfo.ResumeLayout(false);
            this.groupBoxDetailInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion

        #region "自定义代码"

        /// <summary>
        /// Makes FormInputStock_Activated do its loading only once. The flag is cleared inside that
        /// handler before the lists load.
        /// </summary>
        private bool FirstActive = true; //是否初次Active
        /// <summary>
        /// Every header change handler clears this flag, and a successful SaveStockBaseInfo sets
        /// it. buttonNewDetail_Click and buttonModifyDetail_Click test it to decide whether the
        /// header must be saved before the line dialog opens. FormClosing also uses it to tell an
        /// auto-saved draft from an untouched new window.
        /// </summary>
        private bool StockBaseInfoSaved = true; //进货单基本信息是否已经保存到数据库中，或者未改变；一旦需要将基本信息自动保存或手动保存，就将其设为False

        /// <summary>
        /// FormInputStock_Activated compares it with "进货" and "退货" to fix the order type before any
        /// line is entered.
        /// </summary>
        public string OperatingCategory = "";//进货/退货，参数传入
        /// <summary>
        /// Row of this order in the cached StockListDS and StockDetail, or -1 until the order is
        /// loaded or saved. Methods that index StockDetail with it need a value of 0 or more.
        /// </summary>
        public int OperatingStockRow = -1;
        /// <summary>
        /// Display copy of the lines, with unsigned quantities and amounts and names rebuilt for
        /// display.
        /// </summary>
        private System.Data.DataSet DS = new System.Data.DataSet();

        /// <summary>
        /// BackupStockID and the header fields after it are filled by BackupStock when an existing
        /// order opens, and read only by RestoreStock.
        /// </summary>
        private string BackupStockID = "";
        private string BackupVendor = "";
        private string BackupAccount = "";
        private string BackupStaff = "";
        private string BackupMemo = "";
        /// <summary>
        /// Holds a copy of the lines as stored when the order opened. DetailModified compares
        /// against it, and RestoreStock re-adds its rows.
        /// </summary>
        private ClassLibraryOperation.Stock.ClassStockDetail BackupStockDetailItem = new ClassLibraryOperation.Stock.ClassStockDetail();

        /// <summary>
        /// Set only by the FormStockIndent constructor that takes it. When true, SetDRBalance
        /// removes this order's debt from the server balance, as it does for an order edited from
        /// FormStock.
        /// </summary>
        private bool isModify = false;//扩展字段

        /// <summary>
        /// protectedTotalMoney and protectedPaiedMoney hold the unsigned amounts for staff who
        /// cannot see costs. GetTotalMoney, GetPaiedMoney and GetCurrentDR read them instead of the
        /// text boxes, which show "受保护数据".
        /// </summary>
        private decimal protectedTotalMoney = 0; //进货总金额 - 在无查看成本权限的情况下保存的隐藏数据
        private decimal protectedPaiedMoney = 0; //已付(退款)金额 - 在无查看成本权限的情况下保存的隐藏数据
        /// <summary>
        /// Empty until the first activation, then "新增" or "修改". FormClosing, SetDRBalance,
        /// textBoxStockID_Leave, textBoxMemo_TextChanged and checkBoxReturn_CheckedChanged all
        /// branch on it.
        /// </summary>
        private string RunningMode = "";//新增，修改
        /// <summary>
        /// ID of the header saved from this window. FormClosing deletes it when a new order is
        /// discarded.
        /// </summary>
        private string SavedStockID = "";

        /// <summary>
        /// Opened from FormStock with an order type. An empty StockID opens a new order. Any other
        /// ID must be present in the cached order list, or Load reports the failure and closes the
        /// window.
        /// </summary>
        public FormInputStock(FormStock SW, string currentOperatingCategory, string StockID)
        {
            // InitializeComponent comes first in every constructor, because the assignments after
            // it and SetReceiveTips use the controls it creates.
            InitializeComponent();
            ParentWindow1 = SW;
            OperatingStockID = StockID;
            OperatingCategory = currentOperatingCategory;
        }

        /// <summary>
        /// Opened from FormStock without a type. OperatingCategory stays empty, so Activated leaves
        /// the return box as the designer and ShowStockBaseInfo set it.
        /// </summary>
        public FormInputStock(FormStock SW, string StockID)
        {
            InitializeComponent();
            ParentWindow1 = SW;
            OperatingStockID = StockID;
        }

        /// <summary>
        /// Opened from FormStockIndent. autoBill skips the lock check in SetModifyState, and
        /// SetReceiveTips(false) sets the purchase wording.
        /// </summary>
        public FormInputStock(ClassLibraryMerchandiseOperation.StockIndent.FormStockIndent SW, string StockID)
        {
            InitializeComponent();
            ParentWindow2 = SW;
            OperatingStockID = StockID;
            // Runs before the window is shown, so the purchase wording is already in labelTitle
            // when the first activation builds the title from it.
            SetReceiveTips(false);
            autoBill = true;
        }

        /// <summary>
        /// isModify tells SetDRBalance that the order is already counted in the vendor balance.
        /// </summary>
        public FormInputStock(ClassLibraryMerchandiseOperation.StockIndent.FormStockIndent SW, string StockID, bool paraIsModify)
        {
            InitializeComponent();
            ParentWindow2 = SW;
            OperatingStockID = StockID;
            isModify = paraIsModify;
            SetReceiveTips(false);
            autoBill = true;
        }

        /// <summary>
        /// Opened from FormAlmighty. autoBill skips the lock check, and SetDRBalance treats the
        /// order as not yet in the vendor balance.
        /// </summary>
        public FormInputStock(ClassLibraryMerchandiseOperation.AlmightyTrading.FormAlmighty SW, string StockID)
        {
            InitializeComponent();
            ParentWindowAlmighty = SW;
            OperatingStockID = StockID;
            SetReceiveTips(false);
            autoBill = true;
        }

        /// <summary>
        /// Runs once before the first Activated. It finds the order row, strips cost data for staff
        /// without cost permission, and sizes the grid columns.
        /// </summary>
        private void FormInputStock_Load(object sender, System.EventArgs e)
        {
            ClassLibraryCommon.ClassInterface.SetImeToHangul(Controls);
            // With KeyPreview on, FormInputStock_KeyDown sees each key before the focused control
            // does. This is how Enter moves focus and F1 opens help from anywhere on the form.
            KeyPreview = true;
            if (OperatingStockID != "")
            {
                // GetRowNumber looks the ID up in the cached order list. Every later read of this
                // order's header and lines uses the row found here.
                OperatingStockRow = GetRowNumber(OperatingStockID);
                if (OperatingStockRow < 0)
                {
                    ClassLibraryData.ClassStaticData.ShowMessage(this, "未能装载此进货单信息，请刷新数据后再重试。", "装载数据失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The window is closed when the order is not in the cached list, after the
                    // user has seen the message.
                    Close();
                }
            }
            // Without cost permission, the price and amount columns are removed and the money
            // fields show "受保护数据". The real amounts are kept in protectedTotalMoney and
            // protectedPaiedMoney.
            if (!ClassLibraryData.ClassStaticData.currentStaffViewCostPermission)
            {
                // Index 5 is removed before index 3, so removing the first does not shift the
                // second.
                this.dataGridView.Columns.RemoveAt(5);
                this.dataGridView.Columns.RemoveAt(3);
                // From here on GetTotalMoney and GetPaiedMoney read the hidden fields, because
                // these boxes now hold text rather than numbers.
                textBoxMoney.Text = "受保护数据";
                textBoxMoney.Enabled = false;
                textBoxPaiedMoney.Text = "受保护数据";
                textBoxPaiedMoney.Enabled = false;
                labelDR.Text = "受保护数据";
                labelDRBalance.Text = "受保护数据";
                labelDRBalanceBefore.Text = "受保护数据";
                // The discount needs a visible total, so its button is disabled along with the
                // amounts.
                buttonDiscount.Enabled = false;
            }
            // Layoutting stops dataGridView_ColumnWidthChanged from resizing again while
            // ResizeDataGridView changes the widths.
            Layoutting = true;
            ClassLibraryCommon.ClassInterface.ResizeDataGridView(ref this.dataGridView);
            Layoutting = false;
            SetToolTips();
        }

        /// <summary>
        /// Loading is deferred to the first activation, so the window is already on screen behind
        /// the wait message.
        /// </summary>
        private void FormInputStock_Activated(object sender, System.EventArgs e)
        {
            // The block runs once per window. Later activations, such as the return from the line
            // dialog, do nothing here.
            if (FirstActive)
            {
                // OperatingCategory is set only by the FormStock constructor that takes it.
                // Otherwise it is empty and the return box keeps its designer state.
                if (OperatingCategory == "进货")
                {
                    this.checkBoxReturn.Checked = false;
                    this.checkBoxReturn.Visible = false;
                }
                else if (OperatingCategory == "退货")
                {
                    this.checkBoxReturn.Visible = true;
                    this.checkBoxReturn.Checked = true;
                    this.checkBoxReturn.Enabled = false;
                }
                // Without permission to pick staff, both the handler box and its button stay
                // disabled. The handler filled by SetNewState or ShowStockBaseInfo then cannot be
                // changed.
                if (!ClassLibraryData.ClassStaticData.currentSelectStaffPermission)
                {
                    buttonManagementStaff.Enabled = false;
                    comboBoxStaff.Enabled = false;
                }

                // Refresh paints the form before the blocking list loads, so the wait message does
                // not appear over an unpainted window.
                this.Refresh();
                var FormWaitMessage = new ClassLibraryCommon.ClassWaitMessage("正在装载数据，请稍候......");
                FormWaitMessage.Show();
                if (!ClassLibraryData.ClassStaticData.currentStaffModifyDatePermission)
                {
                    // Disabling the picker is only the visible part of this rule.
                    // SaveStockBaseInfo also overwrites the date with server time on every save
                    // when the permission is missing.
                    dateTimePickerStockDate.Enabled = false;
                }
                // Cleared before the lists load, so an Activated raised while the wait message
                // shows and hides does not load them again.
                FirstActive = false;
                // Buttons stay disabled while the lists load.
                EnableButtons(false);
                // The lists are loaded before SetNewState or SetModifyState, because both select
                // items or set text in the staff, vendor and account boxes.
                LoadStaffList();
                LoadVendorList();
                LoadAccountList();
                FormWaitMessage.Hide();
                EnableButtons(true);
                // A non-empty ID here means Load found the row, so edit mode can read StockListDS
                // at OperatingStockRow.
                if (OperatingStockID != "")
                {
                    //手工修改进货单
                    SetModifyState();
                }
                else
                {
                    //手工新增进货单
                    SetNewState();
                }
            }
        }

        /// <summary>
        /// Prepares an empty order: default handler, vendor and account, and a placeholder ID that
        /// is replaced at the first save.
        /// </summary>
        private void SetNewState()
        {
            RunningMode = "新增";
            // For a return opened from FormStock with "退货", Activated ticks the box first, so
            // labelTitle already reads "进货单 - 退货". The title therefore becomes "新增进货单 - 退货",
            // replacing the "新增退货单" set earlier by the check handler.
            Text = RunningMode + labelTitle.Text;
            //自动赋初始值
            var FormUserInfo = new ClassLibraryUserInfo.ClassUserInfo(ClassLibraryData.ClassStaticData.SystemParameter.UserInfoString);
            // The handler defaults to the logged-in user, read from the user info string in the
            // system parameters.
            comboBoxStaff.Text = FormUserInfo.StaffName;
            // A new order starts on "一般往来单位", which CheckData accepts only when the order is paid
            // in full.
            comboBoxVendor.Text = "一般往来单位";
            // Guarded because setting SelectedIndex 0 on an empty list throws. With no accounts
            // the box stays empty, and CheckData requires an account only when money was paid.
            if (comboBoxAccount.Items.Count > 0)
            {
                comboBoxAccount.SelectedIndex = 0;
            }
            // The placeholder must match the order type, and StockBaseInfoExist passes the
            // placeholder text itself to GetNewStockID.
            if (checkBoxReturn.Checked)
            {
                textBoxStockID.Text = "自动生成退货单编号";
            }
            else
            {
                textBoxStockID.Text = "自动生成进货单编号";
            }
            // Filling the defaults fires the change handlers, so DataModified is cleared
            // afterwards. StockBaseInfoSaved stays false so the first line added saves the header.
            DataModified = false;
            StockBaseInfoSaved = false;
            dateTimePickerStockDate.Focus();
        }

        /// <summary>
        /// Disables the form's direct child controls except the ones listed. A disabled group box
        /// also disables everything inside it.
        /// </summary>
        private void Do关闭所有输入功能()
        {
            foreach (Control c in this.Controls)
            {
                if (c != this.dataGridView && c != buttonPrint && c != buttonPrintPreview && c != this.pictureBoxHelp && c != buttonCancel)
                {
                    c.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Each tooltip shows the Alt shortcut given by the &amp; in that control's text.
        /// </summary>
        private void SetToolTips()
        {
            toolTip.SetToolTip(this.buttonCancel, " Alt+C ");
            toolTip.SetToolTip(this.buttonCheckStockIDDup, " Alt+V ");
            toolTip.SetToolTip(this.buttonDeleteDetail, " Alt+D ");
            toolTip.SetToolTip(this.buttonDiscount, " Alt+T ");
            toolTip.SetToolTip(this.buttonManagmentAccount, " 选择或管理资金账户 ");
            toolTip.SetToolTip(this.buttonManagementVendor, " 选择或管理供货商 ");
            toolTip.SetToolTip(this.buttonManagementStaff, " 选择或管理员工 ");
            toolTip.SetToolTip(this.buttonModifyDetail, " Alt+M ");
            toolTip.SetToolTip(this.buttonNewDetail, " Alt+N ");
            toolTip.SetToolTip(this.buttonNewStockID, " Alt+A ");
            toolTip.SetToolTip(this.buttonPrint, " Alt+P ");
            toolTip.SetToolTip(this.buttonPrintPreview, " Alt+W ");
            toolTip.SetToolTip(this.buttonSaveClose, " Alt+Q ");
            toolTip.SetToolTip(this.buttonSaveNew, " Alt+S ");
            toolTip.SetToolTip(this.checkBoxKeepInfo, " Alt+K ");
            toolTip.SetToolTip(this.checkBoxReturn, " Alt+R ");
            toolTip.SetToolTip(this.pictureBoxHelp, " 查看与本功能相关的视屏教学 ");
        }

        private void buttonNewStockID_Click(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Handles Enter and F1 for the whole form, through KeyPreview.
        /// </summary>
        private void FormInputStock_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((int)e.KeyCode == (int)Keys.Return)
            {
                // With KeyPreview on, Enter moves to the next control anywhere on the form.
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
            else if ((int)e.KeyCode == (int)Keys.F1)
            {
                // F1 opens help for the current window title, and Handled stops the key going any
                // further.
                e.Handled = true;
                var f = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim());
                f.ShowDialog();
            }
        }

        /// <summary>
        /// This handler and the change handlers after it mark the header dirty. DataModified drives
        /// the discard prompt in FormClosing, and a cleared StockBaseInfoSaved makes the next line
        /// add or edit save the header first.
        /// </summary>
        private void textBoxStockID_TextChanged(System.Object sender, System.EventArgs e)
        {
            DataModified = true;
            StockBaseInfoSaved = false;
        }

        private void comboBoxVendor_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            DataModified = true;
            StockBaseInfoSaved = false;
            // The debt labels follow the vendor as soon as a list item is picked. Typed text is
            // resolved later, in comboBoxVendor_Leave.
            SetDRBalance(this.comboBoxVendor.Text.Trim());
        }

        private void comboBoxVendor_TextChanged(System.Object sender, System.EventArgs e)
        {
            DataModified = true;
            StockBaseInfoSaved = false;
        }

        private void dateTimePickerStockDate_ValueChanged(System.Object sender, System.EventArgs e)
        {
            DataModified = true;
            StockBaseInfoSaved = false;
        }

        private void comboBoxAccount_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            DataModified = true;
            StockBaseInfoSaved = false;
        }

        private void comboBoxStaff_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            DataModified = true;
            StockBaseInfoSaved = false;
            // CheckStaff runs on every selection, so a picked name goes to Staff.UpdateList at
            // once.
            CheckStaff();
        }

        private void comboBoxStaff_TextChanged(System.Object sender, System.EventArgs e)
        {
            DataModified = true;
            StockBaseInfoSaved = false;
        }

        private void textBoxMoney_TextChanged(System.Object sender, System.EventArgs e)
        {
            DataModified = true;
            StockBaseInfoSaved = false;
            // Keeps 本次欠款 and 累计欠款 in step with the total without another balance lookup.
            SetDRInfo();
        }

        private void checkBoxPaied_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            DataModified = true;
            StockBaseInfoSaved = false;
        }

        private void textBoxPaiedMoney_TextChanged(System.Object sender, System.EventArgs e)
        {
            DataModified = true;
            StockBaseInfoSaved = false;
            // Each typed character recomputes the debt labels. Text that is not yet a number
            // counts as 0 in SetDRInfo, so the labels briefly show the whole total as debt.
            SetDRInfo();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            //先走控件的失去焦点事件，再走退出按钮事件
            this.buttonCancel.Focus();
            // Focus() makes the Leave handler of the previous control run first. If that handler
            // finds bad input and puts focus back, the button is not focused and the action is
            // skipped.
            if (this.buttonCancel.Focused) Close();
        }

        /// <summary>
        /// Saves the header and resets the form for another order, leaving the window open.
        /// </summary>
        private void buttonSaveNew_Click(object sender, System.EventArgs e)
        {
            //先走控件的失去焦点事件，再走保存新增按钮事件
            this.buttonSaveNew.Focus();
            // Skipped when a Leave handler has put focus back on a control with bad input.
            if (buttonSaveNew.Focused == true)
            {
                bool bError;
                bError = false;
                string sMessage;
                // Both the vendor rule and the account rule apply here, unlike the auto-save that
                // runs before line entry.
                sMessage = CheckData(true, true);
                if (sMessage == "")
                {
                    ClassLibraryCommon.ClassWaitMessage FormWaitMessage;
                    FormWaitMessage = new ClassLibraryCommon.ClassWaitMessage("正在保存数据，请稍候......");
                    FormWaitMessage.Show();
                    // SaveStockBaseInfo inserts on a first save, or updates an order whose header
                    // was already auto-saved when lines were added.
                    if (SaveStockBaseInfo(ref sMessage))
                    {
                        FormWaitMessage.Hide();
                    }
                    else
                    {
                        FormWaitMessage.Hide();
                        bError = true;
                        SaveFailMessage(sMessage);
                    }
                }
                else
                {
                    bError = true;
                    // A failed check shows the collected list and leaves the form and the stored
                    // order unchanged.
                    ClassLibraryData.ClassStaticData.ShowMessage(this, sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                if (!bError)
                {
                    // ClearInfo also unbinds the grid. The saved order's lines remain in the
                    // database and in the cached detail object.
                    ClearInfo();
                    // The ID box was disabled when lines were added, so it is enabled again for
                    // the next order.
                    textBoxStockID.Enabled = true;
                    if (checkBoxReturn.Checked)
                    {
                        textBoxStockID.Text = "自动生成退货单编号";
                    }
                    else
                    {
                        textBoxStockID.Text = "自动生成进货单编号";
                    }
                    // Cleared so that closing the window later does not treat the order just saved
                    // as a draft to delete.
                    SavedStockID = "";
                    // Clearing the ID and row puts the form back into new-order state, so the next
                    // line added saves a fresh header before any row is used.
                    OperatingStockID = "";
                    OperatingStockRow = -1;
                    DataModified = false;
                    // Left false so the first line added to the next order saves its header first.
                    StockBaseInfoSaved = false;
                    // Lets the paid amount follow the total again for the next order.
                    UserModifiedPaiedMoney = false;
                }
            }
        }

        /// <summary>
        /// Appends an error code and the purchase or return wording to the message returned by the
        /// save.
        /// </summary>
        private void SaveFailMessage(string ErrorMessage)
        {
            if (checkBoxReturn.Checked)
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage + "错误代码：0503081507。保存退货单基本信息失败！\n", "保存退货单信息失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage + "错误代码：0503081507。保存进货单基本信息失败！\n", "保存进货单信息失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Returns an empty string when everything passes, otherwise a list of problems under a
        /// header line. CheckVendor and CheckAccount are false for the auto-save before a line is
        /// added or edited, where vendor and account are not enforced.
        /// </summary>
        private string CheckData(bool CheckVendor, bool CheckAccount)
        {
            // sTmpString collects length problems from CheckStringLength. strMessage starts with a
            // header line and gains one line per problem found.
            string sTmpString;
            sTmpString = "";
            string strMessage;
            strMessage = "请检查以下项目：\n";
            string sStockID;
            sStockID = textBoxStockID.Text.Trim();
            if (checkBoxReturn.Checked)
            {
                // The ID limit is 20 characters, counted after trimming. Either placeholder text
                // is within it.
                ClassLibraryCommon.ClassData.CheckStringLength(sStockID, 20, "退货单编号", ref sTmpString);
            }
            else
            {
                ClassLibraryCommon.ClassData.CheckStringLength(sStockID, 20, "进货单编号", ref sTmpString);
            }
            if (sTmpString == "")
            {
                // The duplicate and empty-ID checks run only when the window was opened without an
                // order ID. An edited order keeps its ID.
                if (OperatingStockID == "")
                {
                    if (textBoxStockID.Text != "")
                    {
                        // In new mode the box may still hold the placeholder, which is then passed
                        // to StockIDDuplicate like any typed ID.
                        if (StockIDDuplicate(textBoxStockID.Text))
                        {
                            if (checkBoxReturn.Checked)
                            {
                                strMessage = strMessage + "退货单编号 “" + textBoxStockID.Text + "” 已经存在。\n";
                            }
                            else
                            {
                                strMessage = strMessage + "进货单编号 “" + textBoxStockID.Text + "” 已经存在。\n";
                            }
                        }
                    }
                    else
                    {
                        if (checkBoxReturn.Checked)
                        {
                            strMessage = strMessage + "“退货单编号”不能为空。\n";
                        }
                        else
                        {
                            strMessage = strMessage + "“进货单编号”不能为空。\n";
                        }
                    }
                }
            }
            else
            {
                strMessage = strMessage + sTmpString;
                sTmpString = "";
            }
            decimal dPaied;
            dPaied = (decimal)0.0;
            decimal dDebt;
            // The total is read through GetTotalMoney, so a total hidden from this staff member
            // still takes part in the vendor rule below.
            dDebt = GetTotalMoney();
            string sPaied;
            sPaied = textBoxPaiedMoney.Text.Trim();
            if (sPaied != "")
            {
                if (sPaied != "受保护数据")
                {
                    if (ClassLibraryCommon.ClassData.IsValidNumber(sPaied))
                    {
                        // IsValidNumber has accepted the text just above, and Parse then gives the
                        // value compared with zero.
                        dPaied = decimal.Parse(sPaied);
                        // Amounts are entered unsigned for both purchases and returns. The sign
                        // for a return is applied when saving.
                        if (dPaied < (decimal)0.0)
                        {
                            if (checkBoxReturn.Checked)
                            {
                                strMessage = strMessage + "“退款金额”一项不需输入负号。您只需输入数字即可。\n";
                            }
                            else
                            {
                                strMessage = strMessage + "“付款金额”一项不能输入负数。如果您要处理退货，请使用退货功能。\n";
                            }
                        }
                    }
                    else
                    {
                        if (checkBoxReturn.Checked)
                        {
                            strMessage = strMessage + "“退款金额”必须为不大于14位的数字（不含正负号和小数点，小数点后最多支持6位）。\n";
                        }
                        else
                        {
                            strMessage = strMessage + "“付款金额”必须为不大于14位的数字（不含正负号和小数点，小数点后最多支持6位）。\n";
                        }
                    }
                }
                else
                {
                    // "受保护数据" means the staff member cannot see amounts. The payment is treated as
                    // equal to the total, so the vendor rule below does not fire.
                    dPaied = dDebt;
                }
            }
            if (CheckVendor)
            {
                // An order with no vendor, the prompt text or "一般往来单位" must be paid exactly, or
                // its debt would sit with no real vendor. Example: a total of 100 with 80 paid is
                // rejected, and 100 with 100 paid passes.
                if (comboBoxVendor.Text.Trim() == "" || comboBoxVendor.Text.Trim() == "- 请输入或选择 -" || comboBoxVendor.Text.Trim() == "一般往来单位")
                {
                    if (dDebt != dPaied)
                    {
                        if (checkBoxReturn.Checked)
                        {
                            strMessage = strMessage + "尚未全额退款或超额退款时“供货商”不能为空或“一般往来单位”。\n";
                        }
                        else
                        {
                            strMessage = strMessage + "尚未全额付款或超额付款时“供货商”不能为空或“一般往来单位”。\n";
                        }
                    }
                }
            }
            // An account is required only when a nonzero amount was paid or refunded.
            if (CheckAccount && dPaied != (decimal)0.0)
            {
                if (comboBoxAccount.Text.Trim() == "" || comboBoxAccount.Text.Trim() == "- 请选择 -")
                {
                    if (checkBoxReturn.Checked)
                    {
                        strMessage = strMessage + "已退货款的退货单“退款收款账户”不能为空。\n";
                    }
                    else
                    {
                        strMessage = strMessage + "已付货款的进货单“货款支出账户”不能为空。\n";
                    }
                }
                else
                {
                    // AccountExist compares the box text with each list item exactly, after
                    // trimming.
                    if (!AccountExist())
                    {
                        strMessage = strMessage + "您输入的“货款支出账户”不存在，请在货款支出账户列表中选择一个账户。\n";
                    }
                }
            }
            // Vendor is limited to 100 characters, handler to 20 and memo to 200. Every problem
            // found is reported together in one message.
            ClassLibraryCommon.ClassData.CheckStringLength(comboBoxVendor.Text.Trim(), 100, "供货商", ref sTmpString);
            ClassLibraryCommon.ClassData.CheckStringLength(comboBoxStaff.Text.Trim(), 20, "经手人", ref sTmpString);
            ClassLibraryCommon.ClassData.CheckStringLength(textBoxMemo.Text.Trim(), 200, "备注", ref sTmpString);
            if (sTmpString != "")
            {
                strMessage = strMessage + sTmpString;
            }
            // An unchanged header line means nothing was appended, so the check passed.
            if (strMessage == "请检查以下项目：\n")
            {
                strMessage = "";

            }
            return strMessage;
        }

        /// <summary>
        /// Returns the order total as a positive number. Text that is not a number gives 0, because
        /// TryParse sets its out value to 0 on failure. Staff without cost permission see no total,
        /// so the hidden protectedTotalMoney is used.
        /// </summary>
        private decimal GetTotalMoney()
        {
            // The result is always the unsigned amount the user sees. InsertStockBaseInfo and
            // UpdateStockBaseInfo apply the return sign themselves.
            decimal dDebt;
            dDebt = (decimal)0.0;
            if (ClassLibraryData.ClassStaticData.currentStaffViewCostPermission)
            {
                if (textBoxMoney.Text.Trim() != "")
                {
                    decimal.TryParse(textBoxMoney.Text.Trim(), out dDebt);
                }
            }
            else
            {
                dDebt = protectedTotalMoney;
            }
            return dDebt;
        }

        /// <summary>
        /// Resets the form for the next order. The header fields stay when checkBoxKeepInfo is
        /// ticked. SelectedIndex 0 needs at least one item in the vendor and account lists; on an
        /// empty list ComboBox throws ArgumentOutOfRangeException.
        /// </summary>
        private void ClearInfo()
        {
            // The ID is left empty here, and buttonSaveNew_Click writes the placeholder right
            // after.
            textBoxStockID.Text = "";
            textBoxPaiedMoney.Text = "";
            if (ClassLibraryData.ClassStaticData.currentStaffViewCostPermission)
            {
                // Without cost permission, the box keeps "受保护数据".
                textBoxMoney.Text = "";
            }
            // Unbinding empties the grid. DS keeps its rows until the next RefreshDetail replaces
            // it.
            dataGridView.DataSource = null;
            if (!checkBoxKeepInfo.Checked)
            {
                // Index 0 is the first item FillComboBox placed in the vendor list, and likewise
                // in the account list below.
                comboBoxVendor.SelectedIndex = 0;
                var FormUserInfo = new ClassLibraryUserInfo.ClassUserInfo(ClassLibraryData.ClassStaticData.SystemParameter.UserInfoString);
                comboBoxStaff.Text = FormUserInfo.StaffName;
                comboBoxAccount.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Checks the database through Stock.StockIDExist and shows any lookup error itself, so
        /// CheckData only sees true or false.
        /// </summary>
        private bool StockIDDuplicate(string StockID)
        {
            string ErrorMessage;
            ErrorMessage = "";
            bool bDuplicate;
            bDuplicate = ClassLibraryData.ClassStaticData.Stock.StockIDExist(StockID, ref ErrorMessage);
            // On a lookup failure the error is shown and the ID is treated as not duplicate.
            if (ErrorMessage != "")
            {
                bDuplicate = false;
                if (checkBoxReturn.Checked)
                {
                    ErrorMessage = ErrorMessage + "错误代码：0503150129。检查退货单编号失败。\n";
                    ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "检查退货单编号失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0503150129。检查进货单编号失败。\n";
                    ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "检查进货单编号失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            return bDuplicate;
        }

        /// <summary>
        /// Passes the handler box to Staff.UpdateList before each save. A failure stops
        /// SaveStockBaseInfo before anything is written.
        /// </summary>
        private bool UpdateStaffList(ref string ErrorMessage)
        {
            bool bOK;
            bOK = true;
            if (!ClassLibraryData.ClassStaticData.Staff.UpdateList(ref comboBoxStaff, ref ErrorMessage))
            {
                // A message containing "用户取消恢复操作" is not treated as an error. The save continues
                // with ErrorMessage cleared.
                if (ErrorMessage.IndexOf("用户取消恢复操作") >= 0)
                {
                    ErrorMessage = "";
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0503150147。自动维护员工信息列表失败。\n";
                    bOK = false;
                }
            }
            return bOK;
        }
        /// <summary>
        /// Writes the header, inserting or updating depending on whether the ID exists, and on
        /// success marks the header saved. On failure ErrorMessage holds the reason and the flags
        /// are left as they were.
        /// </summary>
        private bool SaveStockBaseInfo(ref string ErrorMessage)
        {
            bool bOK = false;
            string sStockID;
            sStockID = textBoxStockID.Text;
            //检查登录员工是否修改日期
            if (!ClassLibraryData.ClassStaticData.currentStaffModifyDatePermission)
            {
                // Without permission to change the date, the order date is set to server time at
                // every save instead of taking the picker's value.
                dateTimePickerStockDate.Value = ClassLibraryData.ClassStaticData.GetServerDateTime();
            }
            //自动维护员工信息列表
            if (UpdateStaffList(ref ErrorMessage))
            {
                // This wait message sits inside the one shown by most callers. Each is hidden by
                // the code that showed it.
                ClassLibraryCommon.ClassWaitMessage FormWaitMessage;
                FormWaitMessage = new ClassLibraryCommon.ClassWaitMessage("正在保存数据，请稍候......");
                FormWaitMessage.Show();
                bool bExist;
                bExist = StockBaseInfoExist(sStockID, ref ErrorMessage);
                // StockBaseInfoExist replaces a placeholder ID in the text box with a freshly
                // generated one, so the ID is read again after the call.
                sStockID = textBoxStockID.Text;
                // StockBaseInfoExist sets ErrorMessage when the lookup or the ID generation fails.
                // Nothing is written in that case.
                if (ErrorMessage == "")
                {
                    if (!bExist)
                    {
                        //手工新增进货单
                        if (InsertStockBaseInfo(ref ErrorMessage))
                        {
                            bOK = true;
                            // Tells the indent or almighty window that opened this form that an
                            // order now exists.
                            if (ParentWindow2 != null)
                            {
                                ParentWindow2.stockSaved = true;
                            }
                            if (ParentWindowAlmighty != null)
                            {
                                ParentWindowAlmighty.StockSaved = true;
                            }
                        }
                        else
                        {
                            // A message containing "PRIMARY" is taken as a clash on the order ID.
                            // The ID goes back to the placeholder so the next save generates a new
                            // one.
                            if (ErrorMessage.IndexOf("PRIMARY") >= 0)
                            {
                                if (checkBoxReturn.Checked)
                                {
                                    textBoxStockID.Text = "自动生成退货单编号";
                                }
                                else
                                {
                                    textBoxStockID.Text = "自动生成进货单编号";
                                }
                                // The ID box is enabled and focused, so the user can also type a
                                // different ID before saving again.
                                textBoxStockID.Enabled = true;
                                textBoxStockID.SelectAll();
                                textBoxStockID.Focus();
                            }
                        }
                    }
                    else
                    {
                        //手工修改进货单
                        if (UpdateStockBaseInfo(ref ErrorMessage))
                        {
                            bOK = true;
                            if (ParentWindow2 != null)
                            {
                                ParentWindow2.stockSaved = true;
                            }
                            if (ParentWindowAlmighty != null)
                            {
                                ParentWindowAlmighty.StockSaved = true;
                            }

                        }
                    }
                }
                FormWaitMessage.Hide();
            }
            if (bOK)
            {
                // Clearing BalanceListLoaded makes the account balances load again, since this
                // save may have changed an account.
                ClassLibraryData.ClassStaticData.Account.BalanceListLoaded = false;
                // In edit mode, a later close with no further header change then asks nothing,
                // unless the lines differ from the snapshot.
                DataModified = false;
                StockBaseInfoSaved = true;
                // SavedStockID records what FormClosing must delete if the user later discards a
                // new order.
                SavedStockID = sStockID;
            }
            return bOK;
        }

        /// <summary>
        /// Copies each line's unit price into the local merchandise cache as its reference price.
        /// Prices are read with decimal.Parse, so a non-numeric cell throws.
        /// </summary>
        public void UpdateLocalREFPrice()
        {
            // Skipped when no order row is known. Each row's 商品内码 and 进货单价 are read from the
            // cached detail table, which holds the stored values.
            string MerchandiseID = "";
            decimal REFPrice = (decimal)0.0;
            ClassLibraryOperation.Stock.ClassStockDetail FormStockDetail;
            if (OperatingStockRow >= 0)
            {
                FormStockDetail = (ClassLibraryOperation.Stock.ClassStockDetail)(ClassLibraryData.ClassStaticData.Stock.StockDetail[OperatingStockRow]);
                if (FormStockDetail.StockDetailListDS.Tables.Count > 0)
                {
                    for (int i = 0; i < FormStockDetail.StockDetailListDS.Tables[0].Rows.Count; i++)
                    {
                        MerchandiseID = FormStockDetail.StockDetailListDS.Tables[0].Rows[i]["商品内码"].ToString();
                        REFPrice = decimal.Parse(FormStockDetail.StockDetailListDS.Tables[0].Rows[i]["进货单价"].ToString());
                        //更新本地计算机缓存中商品信息列表的参考价
                        ClassLibraryData.ClassStaticData.MerchandiseInfo.UpdateLocalMerchandiseREFPrice(MerchandiseID, REFPrice);
                    }
                }
            }
        }
        /// <summary>
        /// Returns whether the ID is already in the database. The two placeholder texts never count
        /// as existing: a new ID is generated and written to the text box and SavedStockID, and
        /// false is returned so the caller inserts. If generation fails, the result stays true and
        /// ErrorMessage is set. Callers check ErrorMessage before using the result.
        /// </summary>
        private bool StockBaseInfoExist(string StockID, ref string ErrorMessage)
        {
            // Defaults to true, so a failed generation never looks like a new ID to the caller.
            bool bReturn = true;
            // These strings must stay identical to the ones set in SetNewState,
            // buttonSaveNew_Click, SaveStockBaseInfo and textBoxStockID_Leave, or a placeholder
            // would be saved as a real ID.
            if (StockID != "自动生成进货单编号" && StockID != "自动生成退货单编号")
            {
                bReturn = ClassLibraryData.ClassStaticData.Stock.StockIDExist(StockID, ref ErrorMessage);
            }
            else
            {
                //自动生成进货单编号
                string sNewStockID;
                // The placeholder itself is passed to GetNewStockID. On success the generated ID
                // replaces it in the box, which also raises textBoxStockID_TextChanged.
                sNewStockID = ClassLibraryData.ClassStaticData.Stock.GetNewStockID(StockID, ref ErrorMessage);
                if (ErrorMessage == "")
                {
                    textBoxStockID.Text = sNewStockID;
                    SavedStockID = sNewStockID;
                    bReturn = false;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0803270900。自动生成进货单编号失败。\n";
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Requires an exact, case-sensitive match after trimming, unlike the lookup in
        /// ShowAccountInList.
        /// </summary>
        private bool AccountExist()
        {
            // Linear scan over the account items. The first exact match ends it.
            bool bReturn;
            bReturn = false;
            string sAccountName;
            sAccountName = comboBoxAccount.Text.Trim();
            for (int i = 0; i <= comboBoxAccount.Items.Count - 1; i++)
            {
                if (comboBoxAccount.Items[i].ToString().Trim() == sAccountName)
                {
                    bReturn = true;
                    break;
                }
            }
            return bReturn;
        }
        /// <summary>
        /// Inserts the header from the form fields. On success it sets OperatingStockID and
        /// OperatingStockRow, so line work can start on this order.
        /// </summary>
        private bool InsertStockBaseInfo(ref string ErrorMessage)
        {
            bool bReturn;
            bReturn = false;
            string sStockID;
            sStockID = textBoxStockID.Text.Trim();
            System.DateTime dStockDate;
            dStockDate = dateTimePickerStockDate.Value;
            string sCategory;
            sCategory = "";
            if (checkBoxReturn.Checked)
            {
                sCategory = "退货";
            }
            else
            {
                sCategory = "进货";
            }
            string sVendor;
            sVendor = "";
            // An empty vendor or the prompt text is stored as "一般往来单位". The comparison uses the
            // untrimmed text, while a real name is stored trimmed.
            if (comboBoxVendor.Text == "" || comboBoxVendor.Text == "- 请输入或选择 -")
            {
                sVendor = "一般往来单位";
            }
            else
            {
                sVendor = comboBoxVendor.Text.Trim();
            }
            decimal dDebt;
            dDebt = GetTotalMoney();
            // Returns are stored with negative totals and payments. Example: a return of 50 with
            // 50 refunded is stored as -50 and -50.
            if (checkBoxReturn.Checked)
            {
                dDebt = (decimal)0 - dDebt;
            }
            decimal dPaied;
            // GetPaiedMoney also covers hidden amounts, where a paid amount of zero is read as
            // paid in full.
            dPaied = GetPaiedMoney();
            if (checkBoxReturn.Checked)
            {
                dPaied = (decimal)0 - dPaied;
            }
            //如果已经全部付款，则进货单结算状态为“已结算”
            string sSettledState;
            sSettledState = "";
            // Equal total and payment mark the order "已结算". Any difference, over or under, leaves
            // the state empty.
            if (dDebt == dPaied)
            {
                sSettledState = "已结算";
            }
            string sAccount;
            sAccount = "";
            // The account prompt text is stored as an empty account.
            if (comboBoxAccount.Text.Trim() != "- 请选择 -")
            {
                sAccount = comboBoxAccount.Text.Trim();
            }
            string sStaff;
            sStaff = comboBoxStaff.Text.Trim();
            if (sStaff == "" || sStaff == "- 请选择 -" || sStaff == "- 请输入或选择 -")
            {
                // The leading space is part of the value and matches the text comboBoxStaff_Leave
                // puts in the box.
                sStaff = " 未知经手人";
            }
            string sMemo;
            sMemo = textBoxMemo.Text;
            // Stock.Add receives the signed amounts, the settlement state and the fallback names
            // worked out above.
            if (ClassLibraryData.ClassStaticData.Stock.Add(sStockID, dStockDate, sCategory, sVendor, dDebt, sSettledState, dPaied, sAccount, sStaff, sMemo, ref ErrorMessage))
            {
                // Reference costs are updated only for purchases and only in the "全自动" mode.
                // UpdateREFCost also requires cost permission.
                if (sCategory == "进货" && ClassLibraryData.ClassStaticData.SystemParameter.REFCostUpdateMode == "全自动")
                {
                    // Stock.UpdateREFCost updates reference costs for the whole order, then
                    // UpdateLocalREFPrice copies each line's price into the local merchandise
                    // cache.
                    UpdateREFCost(sStockID);
                    UpdateLocalREFPrice();
                }
                if (ParentWindow1 != null)
                {
                    ParentWindow1.AddDS(sStockID);
                    ParentWindow1.SelectRow(sStockID);
                }
                // From here on the new order is treated like an opened one, and the line methods
                // use this ID.
                OperatingStockID = sStockID;
                // The row number is looked up after ParentWindow1.AddDS, so it points at the newly
                // added row in StockListDS. The line methods index StockDetail by this row.
                OperatingStockRow = GetRowNumber(sStockID);
                bReturn = true;
            }
            return bReturn;
        }
        /// <summary>
        /// Returns the paid amount as a positive number. Without cost permission, a hidden paid
        /// amount of zero is taken to mean paid in full, so the order saves as settled.
        /// </summary>
        private decimal GetPaiedMoney()
        {
            // Mirrors GetTotalMoney. An empty box or text that does not parse gives 0.
            decimal dPaied;
            dPaied = (decimal)0.0;
            if (ClassLibraryData.ClassStaticData.currentStaffViewCostPermission)
            {
                if (textBoxPaiedMoney.Text.Trim() != "")
                {
                    decimal.TryParse(textBoxPaiedMoney.Text.Trim(), out dPaied);
                }
            }
            else
            {
                //受保护货币字段已付款缺省值为受保护的进货总金额值
                if (protectedPaiedMoney == (decimal)0.0)
                {
                    // Example: a hidden total of 250 with a hidden paid amount of 0 returns 250.
                    // The save then sees total equal to paid and stores "已结算".
                    dPaied = GetTotalMoney();
                }
                else
                {
                    dPaied = protectedPaiedMoney;
                }
            }
            return dPaied;
        }

        /// <summary>
        /// Uses the same field rules as InsertStockBaseInfo, including the return sign and the
        /// settlement state, but updates the existing header. OperatingStockRow is not looked up
        /// again, since the order already has one.
        /// </summary>
        private bool UpdateStockBaseInfo(ref string ErrorMessage)
        {
            bool bReturn;
            bReturn = false;
            string sStockID;
            sStockID = textBoxStockID.Text.Trim();
            System.DateTime dStockDate;
            dStockDate = dateTimePickerStockDate.Value;
            string sCategory;
            sCategory = "";
            if (checkBoxReturn.Checked)
            {
                sCategory = "退货";
            }
            else
            {
                sCategory = "进货";
            }
            string sVendor;
            sVendor = "";
            if (comboBoxVendor.Text == "" || comboBoxVendor.Text == "- 请输入或选择 -")
            {
                sVendor = "一般往来单位";
            }
            else
            {
                sVendor = comboBoxVendor.Text.Trim();
            }
            decimal dDebt;
            dDebt = GetTotalMoney();
            if (checkBoxReturn.Checked)
            {
                dDebt = (decimal)0 - dDebt;
            }
            decimal dPaied;
            dPaied = GetPaiedMoney();
            if (checkBoxReturn.Checked)
            {
                dPaied = (decimal)0 - dPaied;
            }
            string sSettledState;
            sSettledState = "";
            // Example: a return of 40 with 40 refunded compares -40 with -40 and is saved as
            // "已结算". With 30 refunded it compares -40 with -30, and the state is empty.
            if (dDebt == dPaied)
            {
                sSettledState = "已结算";
            }
            string sAccount;
            sAccount = "";
            if (comboBoxAccount.Text.Trim() != "- 请选择 -")
            {
                sAccount = comboBoxAccount.Text.Trim();
            }
            string sStaff;
            sStaff = comboBoxStaff.Text.Trim();
            // Same fallback handler name as InsertStockBaseInfo, leading space included.
            if (sStaff == "" || sStaff == "- 请选择 -" || sStaff == "- 请输入或选择 -")
            {
                sStaff = " 未知经手人";
            }
            string sMemo;
            sMemo = textBoxMemo.Text;
            if (ClassLibraryData.ClassStaticData.Stock.Update(sStockID, dStockDate, sCategory, sVendor, dDebt, sSettledState, dPaied, sAccount, sStaff, sMemo, ref ErrorMessage))
            {
                if (sCategory == "进货" && ClassLibraryData.ClassStaticData.SystemParameter.REFCostUpdateMode == "全自动")
                {
                    UpdateREFCost(sStockID);
                    UpdateLocalREFPrice();
                }
                if (ParentWindow1 != null)
                {
                    // The ID is passed twice, as the old and the new ID, because an order's ID
                    // cannot change once lines refer to it.
                    ParentWindow1.UpdateDS(sStockID, sStockID, dStockDate, sCategory, sVendor, dDebt, sSettledState, dPaied, sAccount, sStaff, sMemo);
                    ParentWindow1.SelectRow(sStockID);
                }
                bReturn = true;
            }
            return bReturn;
        }

        /// <summary>
        /// Checks, saves and closes. When the check or the save fails, the window stays open with a
        /// message.
        /// </summary>
        private void buttonSaveClose_Click(object sender, EventArgs e)
        {
            //先执行焦点捕捉再执行按钮保存退出事件
            this.buttonSaveClose.Focus();
            // Skipped when a Leave handler has put focus back on a control with bad input.
            if (this.buttonSaveClose.Focused)
            {
                string sErrorMessage;
                //保存之前先做数据检查
                sErrorMessage = CheckData(true, true);

                if (sErrorMessage == "")
                {
                    if (SaveStockBaseInfo(ref sErrorMessage))
                    {
                        // Set before Close, so FormInputStock_FormClosing does not offer to
                        // discard an order that was just saved.
                        AllDataSaved = true;
                        Close();
                    }
                    else
                    {
                        if (checkBoxReturn.Checked)
                        {
                            ClassLibraryData.ClassStaticData.ShowMessage(this, sErrorMessage + "错误代码：0503091502。保存退货单信息失败。\n", "保存退货单信息失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            ClassLibraryData.ClassStaticData.ShowMessage(this, sErrorMessage + "错误代码：0503091502。保存进货单信息失败。\n", "保存进货单信息失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                else
                {
                    ClassLibraryData.ClassStaticData.ShowMessage(this, sErrorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Fills the header from the cached order row. Amounts are stored signed, so they are shown
        /// as absolute values. Without cost permission they go to the hidden fields instead of the
        /// text boxes.
        /// </summary>
        private void ShowStockBaseInfo()
        {
            // Does nothing without a known row. Load finds the row before this runs.
            if (OperatingStockRow >= 0)
            {
                textBoxStockID.Text = OperatingStockID;
                string strCategory;
                // The order type is read from the cached row, not from OperatingCategory.
                strCategory = ClassLibraryData.ClassStaticData.Stock.StockListDS.Tables[0].Rows[OperatingStockRow]["业务类型"].ToString();
                // A purchase hides the return box. Any other type is shown as a return that cannot
                // be switched back.
                if (strCategory == "进货")
                {
                    checkBoxReturn.Visible = false;
                }
                else
                {
                    // If the box was not yet ticked, ticking it raises
                    // checkBoxReturn_CheckedChanged. As RunningMode is already "修改", that handler
                    // sets the title to "修改" plus the return label, replacing the purchase title
                    // SetModifyState built.
                    checkBoxReturn.Checked = true;
                    checkBoxReturn.Enabled = false;
                    SetReturnTips(true);
                }
                decimal dMoney;
                dMoney = (decimal)0.0;
                // A total that does not parse shows as 0. The paid amount below uses decimal.Parse
                // and throws on bad text.
                if (decimal.TryParse(ClassLibraryData.ClassStaticData.Stock.StockListDS.Tables[0].Rows[OperatingStockRow]["总金额"].ToString(), out dMoney))
                {
                    // Math.Abs removes the negative sign stored for returns, so a stored -80 is
                    // shown as 80.00.
                    dMoney = Math.Abs(dMoney);
                }
                decimal dPaiedMoney;
                dPaiedMoney = Math.Abs(decimal.Parse(ClassLibraryData.ClassStaticData.Stock.StockListDS.Tables[0].Rows[OperatingStockRow]["付款金额"].ToString()));
                if (ClassLibraryData.ClassStaticData.currentStaffViewCostPermission)
                {
                    // Shown with two decimals. These assignments fire the TextChanged handlers,
                    // which is why SetModifyState clears DataModified after filling.
                    textBoxMoney.Text = dMoney.ToString("0.00");
                    textBoxPaiedMoney.Text = dPaiedMoney.ToString("0.00");
                }
                else
                {
                    protectedTotalMoney = dMoney;
                    protectedPaiedMoney = dPaiedMoney;
                }
                // Setting these boxes can fire their change handlers, including SetDRBalance for
                // the vendor, before SetModifyState resets the flags.
                ClassLibraryCommon.ClassData.SetText(ref comboBoxVendor, ClassLibraryData.ClassStaticData.Stock.StockListDS.Tables[0].Rows[OperatingStockRow]["供货商"].ToString());
                // The stored date is parsed with DateTime.Parse under the current culture.
                dateTimePickerStockDate.Value = System.DateTime.Parse(ClassLibraryData.ClassStaticData.Stock.StockListDS.Tables[0].Rows[OperatingStockRow]["进货日期"].ToString());
                string strAccount;
                strAccount = ClassLibraryData.ClassStaticData.Stock.StockListDS.Tables[0].Rows[OperatingStockRow]["货款支出账户"].ToString();
                ClassLibraryCommon.ClassData.SetText(ref comboBoxAccount, strAccount);
                ClassLibraryCommon.ClassData.SetText(ref comboBoxStaff, ClassLibraryData.ClassStaticData.Stock.StockListDS.Tables[0].Rows[OperatingStockRow]["经手人"].ToString());
                textBoxMemo.Text = ClassLibraryData.ClassStaticData.Stock.StockListDS.Tables[0].Rows[OperatingStockRow]["备注"].ToString();
            }
        }
        /// <summary>
        /// Reloads the order's lines from the database into DS and binds the grid. Returns false
        /// without loading when no order row is known. Also returns false, after showing the error,
        /// when loading fails.
        /// </summary>
        private bool RefreshDetail()
        {
            // DS is replaced on every successful load, so the grid always shows the lines just
            // read from the database.
            bool bOK;
            bOK = true;
            if (OperatingStockRow >= 0)
            {
                string ErrorMessage;
                ErrorMessage = "";
                ClassLibraryOperation.Stock.ClassStockDetail FormStockDetail;
                FormStockDetail = (ClassLibraryOperation.Stock.ClassStockDetail)(ClassLibraryData.ClassStaticData.Stock.StockDetail[OperatingStockRow]);
                if (FormStockDetail.Load(ref ErrorMessage))
                {
                    DS.Clear();
                    // RebuildMerchandiseName builds display names from the loaded table, following
                    // the name mode in the system parameters.
                    DS = ClassLibraryData.ClassStaticData.MerchandiseInfo.RebuildMerchandiseName(FormStockDetail.StockDetailListDS, ClassLibraryData.ClassStaticData.SystemParameter.MerchandiseNameMode);
                    // With AutoGenerateColumns off, only the designer columns appear, bound by
                    // their DataPropertyName.
                    this.dataGridView.AutoGenerateColumns = false;
                    // DataMember names the table inside DS that the grid shows.
                    dataGridView.DataSource = DS;
                    dataGridView.DataMember = DS.Tables[0].TableName;
                    for (int i = 0; i < DS.Tables[0].Rows.Count; i++)
                    {
                        string strSecSN;
                        strSecSN = DS.Tables[0].Rows[i]["序列号"].ToString();
                        // The code expects the stored serial list to be separated by backslashes,
                        // with one at each end. After the replace, Substring drops the separator
                        // at each end. Example: "\A\B\" becomes ", A, B, " and then "A, B", shown
                        // as "Name[A, B]".
                        if (strSecSN.Length > 0)
                        {
                            strSecSN = strSecSN.Replace(@"\", ", ");
                            strSecSN = strSecSN.Substring(2, strSecSN.Length - 4);
                            string strMerchandiseName;
                            strMerchandiseName = DS.Tables[0].Rows[i]["商品名称"].ToString();
                            DS.Tables[0].Rows[i]["商品名称"] = strMerchandiseName + "[" + strSecSN.Trim() + "]";
                        }
                        // Returns are stored with negative quantities and amounts. The grid shows
                        // absolute values, so both order types read the same.
                        DS.Tables[0].Rows[i]["进货数量"] = Math.Abs(decimal.Parse(DS.Tables[0].Rows[i]["进货数量"].ToString()));
                        DS.Tables[0].Rows[i]["金额"] = Math.Abs(decimal.Parse(DS.Tables[0].Rows[i]["金额"].ToString()));
                    }
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0503150138。装载进货单详细列表失败。\n";
                    ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "装载进货单详细列表失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    bOK = false;
                }
            }
            else
            {
                bOK = false;
            }
            return bOK;
        }

        /// <summary>
        /// Edits the selected line through FormInputStockDetail. A dirty header is saved first, and
        /// the line's warehouse or shop must still be active.
        /// </summary>
        private void buttonModifyDetail_Click(System.Object sender, System.EventArgs e)
        {
            //先走控件的失去焦点事件，再走修改按钮事件
            this.buttonModifyDetail.Focus();
            // Skipped when a Leave handler has put focus back on a control with bad input.
            if (this.buttonModifyDetail.Focused)
            {
                bool bQuit;
                bQuit = false;
                // CurrentRow is null when the grid has no lines.
                if (dataGridView.CurrentRow != null)
                {
                    // Lines belong to a saved order, so unsaved header changes are saved first.
                    // Only the ID and field lengths are checked here, not vendor or account.
                    if (!StockBaseInfoSaved)
                    {
                        string ErrorMessage;
                        // The auto-save checks only the ID and the field lengths (CheckVendor and
                        // CheckAccount false), so a line can be edited before vendor and account
                        // are settled.
                        ErrorMessage = CheckData(false, false);
                        if (ErrorMessage == "")
                        {
                            ClassLibraryCommon.ClassWaitMessage FormWaitMessage;
                            FormWaitMessage = new ClassLibraryCommon.ClassWaitMessage("正在生成数据，请稍候......");
                            FormWaitMessage.Show();
                            if (SaveStockBaseInfo(ref ErrorMessage))
                            {
                                FormWaitMessage.Hide();
                                StockBaseInfoSaved = true;
                            }
                            else
                            {
                                FormWaitMessage.Hide();
                                bQuit = true;
                                if (checkBoxReturn.Checked)
                                {
                                    ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage + "错误代码：0503110901。在修改退货商品之前，系统需要自动保存退货单的基本信息。自动保存退货单基本信息失败。\n", "自动保存失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage + "错误代码：0503110901。在修改进货商品之前，系统需要自动保存进货单的基本信息。自动保存进货单基本信息失败。\n", "自动保存失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                        }
                        else
                        {
                            bQuit = true;
                            if (checkBoxReturn.Checked)
                            {
                                ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage + "在修改退货商品之前，系统需要自动保存退货单的基本信息。自动保存退货单基本信息失败。\n", "自动保存失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage + "在修改进货商品之前，系统需要自动保存进货单的基本信息。自动保存进货单基本信息失败。\n", "自动保存失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                    if (!bQuit)
                    {
                        string ErrorMessage;
                        ErrorMessage = "";
                        int i;
                        // Column 0 holds the 1-based line number, and i - 1 is used as the row
                        // index into the detail table. This relies on line numbers running 1 to n
                        // in row order.
                        i = int.Parse(dataGridView[0, dataGridView.CurrentCellAddress.Y].Value.ToString());
                        ClassLibraryOperation.Stock.ClassStockDetail FormStockDetail;
                        FormStockDetail = (ClassLibraryOperation.Stock.ClassStockDetail)(ClassLibraryData.ClassStaticData.Stock.StockDetail[OperatingStockRow]);
                        string sWarehouse;
                        sWarehouse = FormStockDetail.StockDetailListDS.Tables[0].Rows[i - 1]["仓库"].ToString();
                        // The warehouse list is loaded before the state of the line's warehouse is
                        // asked for.
                        if (ClassLibraryData.ClassStaticData.Warehouse.Load(ref ErrorMessage))
                        {
                            string sDeleted;
                            sDeleted = ClassLibraryData.ClassStaticData.Warehouse.WarehouseNameState(sWarehouse, ref ErrorMessage);
                            if (ErrorMessage == "")
                            {
                                // WarehouseNameState returns "仓库" or "店铺" for a warehouse or shop
                                // still in use. Any other value is treated as deleted.
                                if (sDeleted == "仓库" || sDeleted == "店铺")
                                {
                                    bool bReturn;
                                    bReturn = checkBoxReturn.Checked;
                                    // FormInputStockDetail receives the order ID and row, the line
                                    // number, its table row index and the return flag.
                                    var f = new FormInputStockDetail(this, OperatingStockID, OperatingStockRow, i, i - 1, bReturn);
                                    f.ShowDialog(this);
                                    dataGridView.Focus();
                                    return;
                                }
                                else
                                {
                                    //已删除
                                    if (ClassLibraryData.ClassStaticData.ShowMessage(this, "这笔进货信息涉及的 “" + sWarehouse + "” 已经被删除，您不能再修改这笔进货信息。如果您需要修改这笔进货信息，您需要先恢复 “" + sWarehouse + "” 的基本信息。" + "\n" + "您现在是否想要恢复 “" + sWarehouse + "” 的基本信息？", "请确认是否恢复已删除数据", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        // ActiveWarehouse restores the deleted warehouse or shop
                                        // before the edit dialog opens. Declining the question
                                        // leaves the line as it is.
                                        if (ClassLibraryData.ClassStaticData.Warehouse.ActiveWarehouse(sWarehouse, ref ErrorMessage))
                                        {
                                            // Forces the warehouse list to load again so the
                                            // restored entry is seen.
                                            ClassLibraryData.ClassStaticData.Warehouse.Loaded = false;//刷新装载缓存
                                            bool bReturn;
                                            bReturn = checkBoxReturn.Checked;
                                            var f = new FormInputStockDetail(this, OperatingStockID, OperatingStockRow, i, i - 1, bReturn);
                                            f.ShowDialog(this);
                                        }
                                        else
                                        {
                                            ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "恢复数据失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            dataGridView.Focus();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "检查入库信息失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                        else
                        {
                            ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "检查仓库信息失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                }
                else
                {
                    // Reached when the grid has no current row, for example on an order with no
                    // lines yet.
                    ClassLibraryData.ClassStaticData.ShowMessage(this, "请先选择需要修改的商品。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Adds a line. The header is saved first when it has changed, the grid is rebound to the
        /// saved order, and FormInputStockDetail then opens for a new line.
        /// </summary>
        private void buttonNewDetail_Click(System.Object sender, System.EventArgs e)
        {
            //先走控件的失去焦点事件，再走新增按钮事件
            this.buttonNewDetail.Focus();
            // Skipped when a Leave handler has put focus back on a control with bad input.
            if (buttonNewDetail.Focused)
            {
                bool bQuit;
                bQuit = false;
                if (!StockBaseInfoSaved)
                {
                    string ErrorMessage;
                    // The same reduced check as the edit path, so the first line can be entered
                    // while the vendor is still the default and nothing is paid.
                    ErrorMessage = CheckData(false, false);
                    if (ErrorMessage == "")
                    {
                        ClassLibraryCommon.ClassWaitMessage FormWaitMessage;
                        FormWaitMessage = new ClassLibraryCommon.ClassWaitMessage("正在生成数据，请稍候......");
                        FormWaitMessage.Show();
                        // For a new order this is the insert that creates the header, under a
                        // generated ID when the placeholder is still in the box, and sets
                        // OperatingStockRow.
                        if (SaveStockBaseInfo(ref ErrorMessage))
                        {
                            ClassLibraryOperation.Stock.ClassStockDetail FormStockDetail;
                            FormStockDetail = (ClassLibraryOperation.Stock.ClassStockDetail)(ClassLibraryData.ClassStaticData.Stock.StockDetail[OperatingStockRow]);
                            // The grid is rebound to the saved order before the line dialog opens,
                            // so the new line is added to the right order.
                            if (RefreshDetail())
                            {
                                FormWaitMessage.Hide();
                                StockBaseInfoSaved = true;
                                // Once the header is saved, lines refer to its ID, so the ID can
                                // no longer be edited.
                                textBoxStockID.Enabled = false;
                                buttonCheckStockIDDup.Enabled = false;
                                buttonNewStockID.Enabled = false;
                            }
                            else
                            {
                                FormWaitMessage.Hide();
                                // A failed detail load leaves the header saved but keeps the line
                                // dialog from opening.
                                bQuit = true;
                            }
                        }
                        else
                        {
                            FormWaitMessage.Hide();
                            bQuit = true;
                            //如果出错，提示原因并退出
                            if (checkBoxReturn.Checked)
                            {
                                ErrorMessage = ErrorMessage + "错误代码：0503110901。自动保存退货单基本信息失败。\n";
                                ErrorMessage = ErrorMessage + "在新增退货商品之前，系统需要自动保存退货单的基本信息。自动保存退货单基本信息失败。\n";
                            }
                            else
                            {
                                ErrorMessage = ErrorMessage + "错误代码：0503110901。自动保存进货单基本信息失败。\n";
                                ErrorMessage = ErrorMessage + "在新增进货商品之前，系统需要自动保存进货单的基本信息。自动保存进货单基本信息失败。\n";
                            }
                            ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "自动保存失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        bQuit = true;
                        if (checkBoxReturn.Checked)
                        {
                            ErrorMessage = ErrorMessage + "在新增退货商品之前，系统需要自动保存退货单的基本信息。自动保存退货单基本信息失败。\n";
                        }
                        else
                        {
                            ErrorMessage = ErrorMessage + "在新增进货商品之前，系统需要自动保存进货单的基本信息。自动保存进货单基本信息失败。\n";
                        }
                        ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "自动保存失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                if (!bQuit)
                {
                    bool bReturn;
                    bReturn = checkBoxReturn.Checked;
                    ClassLibraryOperation.Stock.ClassStockDetail FormStockDetail;
                    FormStockDetail = (ClassLibraryOperation.Stock.ClassStockDetail)(ClassLibraryData.ClassStaticData.Stock.StockDetail[OperatingStockRow]);
                    // Passing -1 for both the line number and the row index opens the dialog for a
                    // new line.
                    var f = new FormInputStockDetail(this, OperatingStockID, OperatingStockRow, -1, -1, bReturn);
                    // Modal and owned by this form, so this window cannot be used until the line
                    // dialog closes.
                    f.ShowDialog(this);
                    dataGridView.Focus();
                }
            }
        }
        /// <summary>
        /// Switches the action buttons together. Activated uses it to block input while the lists
        /// load.
        /// </summary>
        private void EnableButtons(bool State)
        {
            buttonCheckStockIDDup.Enabled = State;
            buttonNewStockID.Enabled = State;
            buttonNewDetail.Enabled = State;
            buttonModifyDetail.Enabled = State;
            buttonDeleteDetail.Enabled = State;
            buttonSaveNew.Enabled = State;
            buttonSaveClose.Enabled = State;
            buttonCancel.Enabled = State;
            buttonPrint.Enabled = State;
            buttonPrintPreview.Enabled = State;
        }
        /// <summary>
        /// Loads the staff list into the shared cache and fills the handler box. On failure the
        /// message is shown and the box stays as it was.
        /// </summary>
        private void LoadStaffList()
        {
            string ErrorMessage;
            ErrorMessage = "";
            if (ClassLibraryData.ClassStaticData.Staff.Load(ref ErrorMessage))
            {
                ClassLibraryData.ClassStaticData.Staff.FillComboBox(ref comboBoxStaff, 1);
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0503142038。装载员工信息列表失败。\n";
                ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "装载员工信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void LoadVendorList()
        {
            string ErrorMessage;
            ErrorMessage = "";
            // Loads vendors into the local cache, then fills the vendor box from the shared vendor
            // list.
            if (ClassLibraryData.ClassStaticData.Bargainer.LoadIncremental(ClassLibraryData.ClassStaticData.LocalCacheConnectionString, "是", "%", "%", "%", ref ErrorMessage))
            {
                ClassLibraryData.ClassStaticData.Bargainer.FillComboBox(ref comboBoxVendor, 1);
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0503142040。装载供货商信息列表失败。\n";
                ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "装载供货商信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void LoadAccountList()
        {
            string ErrorMessage;
            ErrorMessage = "";
            if (ClassLibraryData.ClassStaticData.Account.Load(ref ErrorMessage))
            {
                ClassLibraryData.ClassStaticData.Account.FillComboBox(ref comboBoxAccount);
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0503142042。装载资金账户信息列表失败。\n";
                ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "装载资金账户信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Number is a 1-based line number, and 0 or less selects nothing. Line n is taken to be
        /// grid row n - 1.
        /// </summary>
        public void SelectRow(int Number)
        {
            if (Number > 0)
            {
                ClassLibraryOperation.Stock.ClassStockDetail FormStockDetail;
                FormStockDetail = (ClassLibraryOperation.Stock.ClassStockDetail)(ClassLibraryData.ClassStaticData.Stock.StockDetail[OperatingStockRow]);
                dataGridView.CurrentCell = dataGridView[0, Number - 1];
            }
        }

        /// <summary>
        /// Deletes the selected line after a confirmation, with the same warehouse check and
        /// restore offer as editing.
        /// </summary>
        private void buttonDeleteDetail_Click(object sender, System.EventArgs e)
        {
            //先走控件的失去焦点事件，再走删除按钮事件
            this.buttonDeleteDetail.Focus();
            // Skipped when a Leave handler has put focus back on a control with bad input.
            if (buttonDeleteDetail.Focused)
            {
                if (dataGridView.CurrentRow != null)
                {
                    ClassLibraryOperation.Stock.ClassStockDetail FormStockDetail;
                    FormStockDetail = (ClassLibraryOperation.Stock.ClassStockDetail)(ClassLibraryData.ClassStaticData.Stock.StockDetail[OperatingStockRow]);
                    // Number is the 1-based line number from column 0. It is used in the messages
                    // and to find the detail table row Number - 1.
                    int Number = int.Parse(dataGridView[0, dataGridView.CurrentCellAddress.Y].Value.ToString());
                    string Name;
                    // Column 1 is still the name column for staff without cost permission, because
                    // Load removes only columns 3 and 5.
                    Name = dataGridView[1, dataGridView.CurrentCellAddress.Y].Value.ToString();
                    DialogResult vbResult;
                    if (checkBoxReturn.Checked)
                    {
                        vbResult = ClassLibraryData.ClassStaticData.ShowMessage(this, "是否删除第" + Number + "行（商品为 “" + Name + "” ）退货信息？", "请确认删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    }
                    else
                    {
                        vbResult = ClassLibraryData.ClassStaticData.ShowMessage(this, "是否删除第" + Number + "行（商品为 “" + Name + "” ）进货信息？", "请确认删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    }
                    if (vbResult == DialogResult.Yes)
                    {
                        //校验进货商品对应仓库或店铺的数据是否已经删除
                        string ErrorMessage;
                        ErrorMessage = "";
                        string sWarehouse;
                        // Row Number - 1 of the detail table is taken as line Number.
                        sWarehouse = FormStockDetail.StockDetailListDS.Tables[0].Rows[Number - 1]["仓库"].ToString();//仓库为库房名称或店铺名称
                        if (ClassLibraryData.ClassStaticData.Warehouse.Load(ref ErrorMessage))
                        {
                            string sDeleted;
                            sDeleted = ClassLibraryData.ClassStaticData.Warehouse.WarehouseNameState(sWarehouse, ref ErrorMessage);
                            if (ErrorMessage == "")
                            {
                                if (sDeleted == "仓库" || sDeleted == "店铺")
                                {
                                    ClassLibraryCommon.ClassWaitMessage FormWaitMessage;
                                    FormWaitMessage = new ClassLibraryCommon.ClassWaitMessage("正在删除数据，请稍候......");
                                    FormWaitMessage.Show();
                                    // DeleteDetail removes the line, recomputes the total and
                                    // reloads the grid.
                                    if (DeleteDetail(Number, ref ErrorMessage))
                                    {
                                        if (ClassLibraryData.ClassStaticData.currentStaffViewCostPermission)
                                        {
                                            string MoneyText;
                                            MoneyText = textBoxMoney.Text;
                                            // Passing the new total through SetMoneyText lets the
                                            // paid amount follow it when the user has not typed
                                            // one.
                                            SetMoneyText(MoneyText);
                                        }
                                        FormWaitMessage.Hide();
                                    }
                                    else
                                    {
                                        FormWaitMessage.Hide();
                                        ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "删除失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    dataGridView.Focus();
                                    return;
                                }
                                else
                                {
                                    //已删除
                                    if (ClassLibraryData.ClassStaticData.ShowMessage(this, "这笔进货信息涉及的 “" + sWarehouse + "” 已经被删除，您不能再删除这笔进货信息。如果您需要删除这笔进货信息，您需要先恢复 “" + sWarehouse + "” 的基本信息。" + "\n" + "您现在是否想要恢复 “" + sWarehouse + "” 的基本信息？", "请确认是否恢复已删除数据", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        if (ClassLibraryData.ClassStaticData.Warehouse.ActiveWarehouse(sWarehouse, ref ErrorMessage))
                                        {
                                            ClassLibraryData.ClassStaticData.Warehouse.Loaded = false;//刷新装载缓存
                                            ClassLibraryCommon.ClassWaitMessage FormWaitMessage;
                                            FormWaitMessage = new ClassLibraryCommon.ClassWaitMessage("正在删除数据，请稍候......");
                                            FormWaitMessage.Show();
                                            if (DeleteDetail(Number, ref ErrorMessage))
                                            {
                                                FormWaitMessage.Hide();
                                            }
                                            else
                                            {
                                                FormWaitMessage.Hide();
                                                ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "删除失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                            dataGridView.Focus();
                                        }
                                        else
                                        {
                                            ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "恢复数据失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            dataGridView.Focus();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "检查仓库信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                        else
                        {
                            ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "检查仓库信息失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                }
                else
                {
                    ClassLibraryData.ClassStaticData.ShowMessage(this, "请先选择需要删除的商品。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Deletes one line and recomputes the total, as an absolute value, from the remaining
        /// lines. The grid is then reloaded through DeleteDS.
        /// </summary>
        private bool DeleteDetail(int Number, ref string ErrorMessage)
        {
            // Works on the shared detail object at OperatingStockRow, so the order must already be
            // loaded.
            bool bReturn;
            bReturn = false;
            ClassLibraryOperation.Stock.ClassStockDetail FormStockDetail;
            FormStockDetail = (ClassLibraryOperation.Stock.ClassStockDetail)(ClassLibraryData.ClassStaticData.Stock.StockDetail[OperatingStockRow]);
            if (FormStockDetail.Delete(Number, ref ErrorMessage))
            {
                bReturn = true;
                if (ClassLibraryData.ClassStaticData.currentStaffViewCostPermission)
                {
                    // TotalMoney comes from the detail object. Math.Abs makes a return's negative
                    // sum positive, so -50 is shown as 50.00.
                    textBoxMoney.Text = Math.Abs(FormStockDetail.TotalMoney()).ToString("0.00");
                }
                else
                {
                    protectedTotalMoney = Math.Abs(FormStockDetail.TotalMoney());
                }
                // DeleteDS reloads the lines from the database and keeps the selection at the
                // deleted position.
                DeleteDS(Number);
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0503292314。删除进货单详细信息失败。\n";
            }
            return bReturn;
        }

        /// <summary>
        /// Checks the typed ID: not empty, at most 20 characters and not already in the database.
        /// Every failure puts the cursor back in the ID box.
        /// </summary>
        private void buttonCheckStockIDDup_Click(object sender, System.EventArgs e)
        {
            // Runs the same 20-character check as CheckData, then asks the database directly. Each
            // outcome shows exactly one message.
            string sTmpString = "";
            string sStockID;
            sStockID = textBoxStockID.Text.Trim();
            if (sStockID != "")
            {
                if (checkBoxReturn.Checked)
                {
                    ClassLibraryCommon.ClassData.CheckStringLength(sStockID, 20, "退货单编号", ref sTmpString);

                }
                else
                {
                    ClassLibraryCommon.ClassData.CheckStringLength(sStockID, 20, "进货单编号", ref sTmpString);
                }

                if (sTmpString == "")
                {
                    bool bExist;
                    // From here sTmpString also carries the lookup error, so an empty string still
                    // means the lookup worked.
                    bExist = ClassLibraryData.ClassStaticData.Stock.StockIDExist(sStockID, ref sTmpString);
                    if (sTmpString == "")
                    {
                        if (bExist)
                        {
                            if (checkBoxReturn.Checked)
                            {
                                ClassLibraryData.ClassStaticData.ShowMessage(this, "退货单编号 “" + sStockID + "” 已经存在，请重新输入一个退货单编号，或让系统自动生成一个退货单编号。", "退货单编号重复", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                ClassLibraryData.ClassStaticData.ShowMessage(this, "进货单编号 “" + sStockID + "” 已经存在，请重新输入一个进货单编号，或让系统自动生成一个进货单编号。", "进货单编号重复", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            textBoxStockID.SelectAll();
                            textBoxStockID.Focus();
                            return;
                        }
                        else
                        {
                            if (checkBoxReturn.Checked)
                            {
                                ClassLibraryData.ClassStaticData.ShowMessage(this, "退货单编号 “" + sStockID + "” 有效，您可以输入退货单的其它信息了。", "退货单编号有效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                ClassLibraryData.ClassStaticData.ShowMessage(this, "进货单编号 “" + sStockID + "” 有效，您可以输入进货单的其它信息了。", "进货单编号有效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            return;
                        }
                    }
                    else
                    {
                        if (checkBoxReturn.Checked)
                        {
                            ClassLibraryData.ClassStaticData.ShowMessage(this, sTmpString, "检查退货单编号是否重复失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            ClassLibraryData.ClassStaticData.ShowMessage(this, sTmpString, "检查进货单编号是否重复失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        textBoxStockID.SelectAll();
                        textBoxStockID.Focus();
                        return;
                    }
                }
                else
                {
                    if (checkBoxReturn.Checked)
                    {
                        ClassLibraryData.ClassStaticData.ShowMessage(this, sTmpString, "检查退货单编号无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        ClassLibraryData.ClassStaticData.ShowMessage(this, sTmpString, "检查进货单编号无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    textBoxStockID.SelectAll();
                    textBoxStockID.Focus();
                    return;
                }
            }
            else
            {
                if (checkBoxReturn.Checked)
                {
                    ClassLibraryData.ClassStaticData.ShowMessage(this, "“退货单编号”不能为空，请输入一个退货单编号或自动生成退货单编号。", "退货单编号无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    ClassLibraryData.ClassStaticData.ShowMessage(this, "“进货单编号”不能为空，请输入一个进货单编号或自动生成进货单编号。", "进货单编号无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                textBoxStockID.SelectAll();
                textBoxStockID.Focus();
                return;
            }
        }

        /// <summary>
        /// Finds the order's row in the cached StockListDS, ignoring case. Returns -1 if the order
        /// is absent, which FormInputStock_Load reports as a failed load.
        /// </summary>
        private int GetRowNumber(string StockID)
        {
            // Returns the first matching row. Both sides are upper-cased, so "jh001" finds a
            // stored "JH001".
            int nReturn;
            nReturn = -1;
            string strStockID;
            for (int i = 0; i < ClassLibraryData.ClassStaticData.Stock.StockListDS.Tables[0].Rows.Count; i++)
            {
                strStockID = ClassLibraryData.ClassStaticData.Stock.StockListDS.Tables[0].Rows[i]["进货单编号"].ToString();
                if (StockID.ToUpper() == strStockID.ToUpper())
                {
                    nReturn = i;
                    break;
                }
            }
            return nReturn;
        }

        /// <summary>
        /// Sets the total. The paid amount follows it only until the user has typed a digit in the
        /// paid box, and only when the window was opened from FormStock.
        /// </summary>
        public void SetMoneyText(string MoneyText)
        {
            // With cost permission the box text changes, which fires textBoxMoney_TextChanged and
            // refreshes the debt labels.
            if (ClassLibraryData.ClassStaticData.currentStaffViewCostPermission)
            {
                textBoxMoney.Text = MoneyText;
                if (!UserModifiedPaiedMoney && ParentWindow1 != null)
                {
                    // Example: the total changes to 120.00 and the paid box follows to 120.00.
                    // Once a digit has been typed in the paid box, the paid amount stays as typed.
                    textBoxPaiedMoney.Text = MoneyText;
                }
            }
            else
            {
                // Text that does not parse sets the hidden total to 0, since TryParse writes 0 to
                // its out value on failure.
                decimal.TryParse(MoneyText, out protectedTotalMoney);
            }
        }

        /// <summary>
        /// Appends line Number from the detail table to DS and selects it. Nothing changes when no
        /// row has that line number.
        /// </summary>
        public void AddDS(int Number)
        {
            // Adds one line to the grid without reloading the whole order.
            DataRow[] ARow;
            string Criteria;
            Criteria = "单内序号=" + Number;
            ClassLibraryOperation.Stock.ClassStockDetail FormStockDetail;
            FormStockDetail = (ClassLibraryOperation.Stock.ClassStockDetail)(ClassLibraryData.ClassStaticData.Stock.StockDetail[OperatingStockRow]);
            ARow = FormStockDetail.StockDetailListDS.Tables[0].Select(Criteria);
            if (ARow.Length > 0)
            {
                DataRow NewRow = ARow[0];
                // ImportRow copies the cached row into DS. The sign change below therefore affects
                // only the display copy, not the cached detail table.
                DS.Tables[0].ImportRow(NewRow);
                int nCount;
                nCount = DS.Tables[0].Rows.Count - 1;
                // As in RefreshDetail, quantity and amount are shown unsigned.
                DS.Tables[0].Rows[nCount]["进货数量"] = Math.Abs(decimal.Parse(DS.Tables[0].Rows[nCount]["进货数量"].ToString()));
                DS.Tables[0].Rows[nCount]["金额"] = Math.Abs(decimal.Parse(DS.Tables[0].Rows[nCount]["金额"].ToString()));
                // The whole DS, including rows shown before, is passed through
                // RebuildMerchandiseName again after the new row is added.
                DS = ClassLibraryData.ClassStaticData.MerchandiseInfo.RebuildMerchandiseName(DS, ClassLibraryData.ClassStaticData.SystemParameter.MerchandiseNameMode);
                string strSecSN;
                strSecSN = DS.Tables[0].Rows[nCount]["序列号"].ToString();
                if (strSecSN.Length > 0)
                {
                    strSecSN = strSecSN.Replace(@"\", ", ");
                    // Same serial formatting as RefreshDetail.
                    strSecSN = strSecSN.Substring(2, strSecSN.Length - 4);
                    string strMerchandiseName;
                    strMerchandiseName = DS.Tables[0].Rows[nCount]["商品名称"].ToString();
                    DS.Tables[0].Rows[nCount]["商品名称"] = strMerchandiseName + "[" + strSecSN.Trim() + "]";
                }
                // The grid is rebound because DS may now be a different object. The new row is
                // last, so the last row is selected.
                dataGridView.DataSource = DS;
                dataGridView.DataMember = DS.Tables[0].TableName;
                if (dataGridView.RowCount > 0)
                {
                    dataGridView.CurrentCell = dataGridView[0, dataGridView.RowCount - 1];
                }
            }
        }
        /// <summary>
        /// Reloads all lines after one has changed and reselects line Number. When Number is beyond
        /// the end, the last row is selected.
        /// </summary>
        public void UpdateDS(int Number)
        {
            // Runs after a line was edited. It reloads every line from the database rather than
            // patching the one that changed.
            string ErrorMessage;
            ErrorMessage = "";
            ClassLibraryOperation.Stock.ClassStockDetail FormStockDetail;
            FormStockDetail = (ClassLibraryOperation.Stock.ClassStockDetail)(ClassLibraryData.ClassStaticData.Stock.StockDetail[OperatingStockRow]);
            if (FormStockDetail.Load(ref ErrorMessage))
            {
                DS.Clear();
                DS = ClassLibraryData.ClassStaticData.MerchandiseInfo.RebuildMerchandiseName(FormStockDetail.StockDetailListDS, ClassLibraryData.ClassStaticData.SystemParameter.MerchandiseNameMode);
                dataGridView.DataSource = DS;
                dataGridView.DataMember = DS.Tables[0].TableName;
                for (int i = 0; i < DS.Tables[0].Rows.Count; i++)
                {
                    string strSecSN;
                    strSecSN = DS.Tables[0].Rows[i]["序列号"].ToString();
                    if (strSecSN.Length > 0)
                    {
                        strSecSN = strSecSN.Replace(@"\", ", ");
                        strSecSN = strSecSN.Substring(2, strSecSN.Length - 4);
                        string strMerchandiseName;
                        strMerchandiseName = DS.Tables[0].Rows[i]["商品名称"].ToString();
                        DS.Tables[0].Rows[i]["商品名称"] = strMerchandiseName + "[" + strSecSN.Trim() + "]";
                    }
                    DS.Tables[0].Rows[i]["进货数量"] = Math.Abs(decimal.Parse(DS.Tables[0].Rows[i]["进货数量"].ToString()));
                    DS.Tables[0].Rows[i]["金额"] = Math.Abs(decimal.Parse(DS.Tables[0].Rows[i]["金额"].ToString()));
                }
                if (Number <= dataGridView.RowCount)
                {
                    // Example: with 5 rows, Number 3 selects row index 2, and Number 7 falls back
                    // to the last row.
                    dataGridView.CurrentCell = dataGridView[0, Number - 1];
                }
                else
                {
                    if (dataGridView.RowCount > 0) dataGridView.CurrentCell = dataGridView[0, dataGridView.RowCount - 1];
                }
            }
        }
        /// <summary>
        /// Reloads the lines after a delete. The selection stays at the same position, or falls
        /// back to the last row.
        /// </summary>
        public void DeleteDS(int Number)
        {
            // Works on a copy of the detail table, so the display changes made to DS never reach
            // the cached table.
            string ErrorMessage;
            ErrorMessage = "";
            ClassLibraryOperation.Stock.ClassStockDetail FormStockDetail;
            FormStockDetail = (ClassLibraryOperation.Stock.ClassStockDetail)(ClassLibraryData.ClassStaticData.Stock.StockDetail[OperatingStockRow]);
            if (FormStockDetail.Load(ref ErrorMessage))
            {
                DS.Clear();
                DS = FormStockDetail.StockDetailListDS.Copy();
                dataGridView.DataSource = DS;
                dataGridView.DataMember = DS.Tables[0].TableName;
                for (int i = 0; i < DS.Tables[0].Rows.Count; i++)
                {
                    DS.Tables[0].Rows[i]["进货数量"] = Math.Abs(decimal.Parse(DS.Tables[0].Rows[i]["进货数量"].ToString()));
                    DS.Tables[0].Rows[i]["金额"] = Math.Abs(decimal.Parse(DS.Tables[0].Rows[i]["金额"].ToString()));
                }
                if (Number <= dataGridView.RowCount)
                {
                    dataGridView.CurrentCell = dataGridView[0, Number - 1];
                }
                else
                {
                    if (dataGridView.RowCount > 0) dataGridView.CurrentCell = dataGridView[0, dataGridView.RowCount - 1];
                }
            }
        }

        /// <summary>
        /// RowIndex is -1 for a header double-click, which is ignored, so the editor opens only
        /// from a data row.
        /// </summary>
        private void dataGridView_CellDoubleClick(System.Object sender, DataGridViewCellEventArgs e)
        {
            //类似于操作三键中的修改按钮
            if (e.RowIndex >= 0)
            {
                buttonModifyDetail_Click(sender, e);
            }
        }

        /// <summary>
        /// Insert adds a line, Delete removes the current one and Enter edits it.
        /// </summary>
        private void dataGridView_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The grid's keys call the same handlers as the buttons, including their focus check.
            if ((int)e.KeyCode == (int)System.Windows.Forms.Keys.Insert)
            {
                buttonNewDetail_Click(sender, e);
            }
            else if ((int)e.KeyCode == (int)System.Windows.Forms.Keys.Delete)
            {
                buttonDeleteDetail_Click(sender, e);
            }
            else if ((int)e.KeyCode == (int)System.Windows.Forms.Keys.Return)
            {
                // Handled keeps the grid from also treating Enter as a move to the next row.
                e.Handled = true;
                buttonModifyDetail_Click(sender, e);
            }
        }

        /// <summary>
        /// The three context menu items reuse the button handlers, so the menu and the buttons
        /// behave alike.
        /// </summary>
        private void 新增进货商品ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            buttonNewDetail_Click(sender, e);
        }

        private void 修改进货商品ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            buttonModifyDetail_Click(sender, e);
        }

        private void 删除进货商品ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            buttonDeleteDetail_Click(sender, e);
        }

        private void dataGridView_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // 右键点击时选中所在行并调整快捷菜单；左键点击列头时记录当前行的序号，以便排序后重新定位
            if (e.Button == MouseButtons.Right)
            {
                dataGridView.Focus();
                // HitTest gives the row under the pointer, or -1 when the click is outside the
                // rows.
                var hit = dataGridView.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0)
                {
                    // Items 1 and 2 are modify and delete. They are hidden when the right-click is
                    // not on a row, leaving only add.
                    contextMenuStrip.Items[1].Visible = true;
                    contextMenuStrip.Items[2].Visible = true;
                    if (!dataGridView.Rows[hit.RowIndex].Selected)
                    {
                        // Right-clicking an unselected row makes it current, so the menu acts on
                        // the row under the mouse.
                        dataGridView.CurrentCell = dataGridView[0, hit.RowIndex];
                    }
                }
                else
                {
                    contextMenuStrip.Items[1].Visible = false;
                    contextMenuStrip.Items[2].Visible = false;
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                var hit = dataGridView.HitTest(e.X, e.Y);
                if (hit.Type == DataGridViewHitTestType.ColumnHeader)
                {
                    if (dataGridView.CurrentRow != null)
                    {
                        // Keeps the line number of the current row so dataGridView_Sorted can find
                        // the same line after the sort.
                        CurrentKeyValue = int.Parse(dataGridView["单内序号", dataGridView.CurrentCellAddress.Y].Value.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Opens the account manager in selection mode. MenuAccountInfo.Enabled serves as the
        /// permission check.
        /// </summary>
        private void buttonManagmentAccount_Click(object sender, EventArgs e)
        {
            if (ClassLibraryData.ClassStaticData.MenuAccountInfo.Enabled)
            {
                var FormAccountInfo = new ClassLibraryBaseInfo.AccountInfo.FormAccountInfo("选择");
                FormAccountInfo.MinimizeBox = false;
                FormAccountInfo.WindowState = FormWindowState.Normal;
                FormAccountInfo.StartPosition = FormStartPosition.CenterScreen;
                FormAccountInfo.ShowDialog(this);
                // The dialog can add or change accounts, so the list is loaded again before the
                // chosen one is selected.
                LoadAccountList();
                // ChoosedAccountName is the shared value left behind by the account window. If it
                // matches no item, the selection stays as it was.
                ShowAccountInList(ClassLibraryData.ClassStaticData.ChoosedAccountName);
            }
            else
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, "您没有使用资金账户基本信息管理功能的权限。", "拒绝访问", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Matches names ignoring case and surrounding spaces. If nothing matches, the selection is
        /// unchanged.
        /// </summary>
        private void ShowAccountInList(string AccountName)
        {
            for (int i = 0; i < comboBoxAccount.Items.Count; i++)
            {
                if (comboBoxAccount.Items[i].ToString().Trim().ToUpper() == AccountName.Trim().ToUpper())
                {
                    comboBoxAccount.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Same pattern as the account button, followed by SetDRBalance for the chosen vendor.
        /// </summary>
        private void buttonManagementVendor_Click(object sender, EventArgs e)
        {
            if (ClassLibraryData.ClassStaticData.MenuBargainer.Enabled)
            {
                var FormBargainerInfo = new ClassLibraryBaseInfo.BargainerInfo.FormBargainer("往来单位模式", "选择", "供货商");
                FormBargainerInfo.MinimizeBox = false;
                FormBargainerInfo.WindowState = FormWindowState.Normal;
                FormBargainerInfo.StartPosition = FormStartPosition.CenterScreen;
                FormBargainerInfo.ShowDialog(this);
                // The dialog can add or change vendors, so the list is loaded again before the
                // chosen one is selected and its balance shown.
                LoadVendorList();
                ShowVendorInList(ClassLibraryData.ClassStaticData.ChoosedBargainerName);
                // SetDRBalance is called with the chosen name directly. Selecting that name in the
                // list above may already have run it through SelectedIndexChanged.
                SetDRBalance(ClassLibraryData.ClassStaticData.ChoosedBargainerName);
            }
            else
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, "您没有使用业务往来单位基本信息管理功能的权限。", "拒绝访问", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Ignores case and surrounding spaces, like ShowAccountInList. The first match wins, and
        /// no match leaves the selection unchanged.
        /// </summary>
        private void ShowVendorInList(string BargainerName)
        {
            for (int i = 0; i < comboBoxVendor.Items.Count; i++)
            {
                if (comboBoxVendor.Items[i].ToString().Trim().ToUpper() == BargainerName.Trim().ToUpper())
                {
                    comboBoxVendor.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// MenuStaffInfo.Enabled serves as the permission check. The handler list is reloaded
        /// because the dialog can add staff.
        /// </summary>
        private void buttonManagementStaff_Click(object sender, EventArgs e)
        {
            if (ClassLibraryData.ClassStaticData.MenuStaffInfo.Enabled)
            {
                var FormStaffInfo = new ClassLibraryBaseInfo.StaffInfo.FormStaffInfo("选择");
                FormStaffInfo.MinimizeBox = false;
                FormStaffInfo.WindowState = FormWindowState.Normal;
                FormStaffInfo.StartPosition = FormStartPosition.CenterScreen;
                FormStaffInfo.ShowDialog(this);
                // The dialog can add or change staff, so the list is loaded again before the
                // chosen one is selected.
                LoadStaffList();
                ShowStaffInList(ClassLibraryData.ClassStaticData.ChoosedStaffName);
            }
            else
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, "您没有使用员工基本信息管理功能的权限。", "权限不足", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void ShowStaffInList(string StaffName)
        {
            for (int i = 0; i < comboBoxStaff.Items.Count; i++)
            {
                if (comboBoxStaff.Items[i].ToString().Trim().ToUpper() == StaffName.Trim().ToUpper())
                {
                    comboBoxStaff.SelectedIndex = i;
                    break;
                }
            }
        }

        private void textBoxPaiedMoney_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void textBoxPaiedMoney_KeyDown(object sender, KeyEventArgs e)
        {
            //主键盘数字为48-57，小键盘数字为96-105
            if (((int)e.KeyCode >= 48 && (int)e.KeyCode <= 57) || ((int)e.KeyCode >= 96 && (int)e.KeyCode <= 105))
            {
                // Only digit keys set the flag. Backspace, Delete, the decimal point and paste
                // leave it false, so the next total change still overwrites the paid amount.
                UserModifiedPaiedMoney = true;
            }
        }

        /// <summary>
        /// Validates the paid amount when focus leaves the box, before any button action runs.
        /// </summary>
        private void textBoxPaiedMoney_Leave(object sender, System.EventArgs e)
        {
            //当点取消时不需检查付款金额
            if (this.ActiveControl != buttonCancel)
            {
                string sPaied;
                sPaied = textBoxPaiedMoney.Text.Trim();
                if (sPaied != "")
                {
                    if (ClassLibraryCommon.ClassData.IsValidNumber(sPaied))
                    {
                        decimal d;
                        d = decimal.Parse(sPaied);
                        if (d < (decimal)0.0)
                        {
                            if (checkBoxReturn.Checked)
                            {
                                ClassLibraryData.ClassStaticData.ShowMessage(this, "“退款金额”一项不需输入负号。您只需输入数字即可。\n", "退款金额无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                ClassLibraryData.ClassStaticData.ShowMessage(this, "“付款金额”一项不能输入负数。如果您要处理退货，请使用退货功能。\n", "付款金额无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            textBoxPaiedMoney.SelectAll();
                            // Putting focus back stops a pending button click from running,
                            // through the Focused check in that button's handler.
                            textBoxPaiedMoney.Focus();
                            return;
                        }
                    }
                    else
                    {
                        if (checkBoxReturn.Checked)
                        {
                            ClassLibraryData.ClassStaticData.ShowMessage(this, "“退款金额”必须为不大于14位的数字（不含正负号和小数点，小数点后最多支持6位），请您重新输入。", "退款金额无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            ClassLibraryData.ClassStaticData.ShowMessage(this, "“付款金额”必须为不大于14位的数字（不含正负号和小数点，小数点后最多支持6位），请您重新输入。", "付款金额无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        textBoxPaiedMoney.SelectAll();
                        textBoxPaiedMoney.Focus();
                        return;
                    }
                }
                else
                {
                    // An empty paid amount becomes "0.00".
                    textBoxPaiedMoney.Text = "0.00";
                }
            }
        }
        /// <summary>
        /// Takes a snapshot of the stored header and lines for RestoreStock and DetailModified.
        /// SetModifyState calls it after RefreshDetail, so the line copy reflects the freshly
        /// loaded lines.
        /// </summary>
        private void BackupStock()
        {
            //记录该交易单的原始信息（用于恢复数据）
            if (OperatingStockRow >= 0)
            {
                // Reads the stored header from the cached order row, not from the controls, so the
                // snapshot shows the order as it was before any edit in this window.
                BackupStockID = OperatingStockID;
                BackupVendor = ClassLibraryData.ClassStaticData.Stock.StockListDS.Tables[0].Rows[OperatingStockRow]["供货商"].ToString();
                BackupStockDate = System.DateTime.Parse(ClassLibraryData.ClassStaticData.Stock.StockListDS.Tables[0].Rows[OperatingStockRow]["进货日期"].ToString());
                BackupAccount = ClassLibraryData.ClassStaticData.Stock.StockListDS.Tables[0].Rows[OperatingStockRow]["货款支出账户"].ToString();
                BackupStaff = ClassLibraryData.ClassStaticData.Stock.StockListDS.Tables[0].Rows[OperatingStockRow]["经手人"].ToString();
                BackupMemo = ClassLibraryData.ClassStaticData.Stock.StockListDS.Tables[0].Rows[OperatingStockRow]["备注"].ToString();
                // A total that does not parse is kept as zero rather than stopping the snapshot.
                // The paid amount below uses decimal.Parse and throws on bad text.
                if (!decimal.TryParse(ClassLibraryData.ClassStaticData.Stock.StockListDS.Tables[0].Rows[OperatingStockRow]["总金额"].ToString(), out BackupMoney))
                {
                    //如果总金额无效则赋值为零
                    BackupMoney = (decimal)0;
                }
                BackupPaiedMoney = decimal.Parse(ClassLibraryData.ClassStaticData.Stock.StockListDS.Tables[0].Rows[OperatingStockRow]["付款金额"].ToString());
                //为了提高本功能的运行效率，保存原商品明细信息
                ClassLibraryOperation.Stock.ClassStockDetail FormStockDetail;
                FormStockDetail = (ClassLibraryOperation.Stock.ClassStockDetail)(ClassLibraryData.ClassStaticData.Stock.StockDetail[OperatingStockRow]);
                // DetailModified uses this count both for the comparison and as the bound of its
                // loop.
                BackupStockDetailItem.RowCount = FormStockDetail.RowCount;
                // DataSet.Copy copies structure and data, so later edits to the live detail table
                // leave the snapshot unchanged.
                BackupStockDetailItem.StockDetailListDS = FormStockDetail.StockDetailListDS.Copy();
            }
        }
        /// <summary>
        /// Compares the live lines with the snapshot. A different row count counts as a change, and
        /// so does any cell whose text differs at the same row and column. Rows are compared by
        /// position, so a reordering also counts.
        /// </summary>
        private bool DetailModified()
        {
            // With no known row there is nothing to compare, so no change is reported.
            bool bReturn;
            bReturn = false;
            if (OperatingStockRow >= 0)
            {
                ClassLibraryOperation.Stock.ClassStockDetail FormStockDetail;
                FormStockDetail = (ClassLibraryOperation.Stock.ClassStockDetail)(ClassLibraryData.ClassStaticData.Stock.StockDetail[OperatingStockRow]);
                if (BackupStockDetailItem.RowCount == FormStockDetail.RowCount)
                {
                    for (int i = 0; i < BackupStockDetailItem.RowCount; i++)
                    {
                        // Values are compared by their ToString text, column by column. The first
                        // difference ends both loops.
                        for (int j = 0; j < BackupStockDetailItem.StockDetailListDS.Tables[0].Columns.Count; j++)
                        {
                            if (BackupStockDetailItem.StockDetailListDS.Tables[0].Rows[i][j].ToString() != FormStockDetail.StockDetailListDS.Tables[0].Rows[i][j].ToString())
                            {
                                bReturn = true;
                                break;
                            }
                        }
                        if (bReturn)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    bReturn = true;
                }
            }
            return bReturn;
        }
        /// <summary>
        /// Decides what happens to data already written when the window closes in any way other
        /// than save-and-close.
        /// </summary>
        private void FormInputStock_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // AllDataSaved is set only by save-and-close. Every other way of closing goes through
            // the discard logic below.
            if (!AllDataSaved)
            {
                string ErrorMessage;
                ErrorMessage = "";
                string sStockID;
                // The ID box is read for the edit path. The new-order path deletes by SavedStockID
                // instead.
                sStockID = textBoxStockID.Text.Trim();
                if (RunningMode == "新增")
                {
                    // A new window with nothing typed, no lines and no saved header closes without
                    // asking. StockBaseInfoSaved is true after a header save, so an auto-saved
                    // draft always reaches the prompt.
                    if (!DataModified && dataGridView.RowCount == 0 && !StockBaseInfoSaved)
                    {
                        return;
                    }
                    else
                    {
                        if (ClassLibraryData.ClassStaticData.ShowMessage(this, "是否真的放弃您刚才录入的所有数据？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            bool bExist;
                            // Adding a line auto-saves the header, so a discarded new order may
                            // already exist under SavedStockID. It is deleted here so no empty
                            // order is left behind.
                            bExist = StockBaseInfoExist(SavedStockID, ref ErrorMessage);
                            if (ErrorMessage == "")
                            {
                                if (bExist)
                                {
                                    // If the delete fails, the message is shown and the window
                                    // still closes, because e.Cancel is not set. The message asks
                                    // the user to delete the draft by hand.
                                    if (!(ParentWindow1 != null ? ParentWindow1.DeleteStock(SavedStockID, ref ErrorMessage) : ClassLibraryData.ClassStaticData.Stock.Delete(SavedStockID, ref ErrorMessage)))
                                    {
                                        ErrorMessage = ErrorMessage + "\n\n自动清除作废进货单失败，建议您使用删除进货单功能将该作废进货单手动删除。";
                                        ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "自动清理作废进货单失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                ErrorMessage = ErrorMessage + "\n\n自动清除作废进货单失败，建议您使用删除进货单功能将该作废进货单手动删除。";
                                ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "自动清理作废进货单失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                        else
                        {
                            // Answering No keeps the window open with everything as entered.
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                else
                {
                    // In edit mode, a change counts if any header field changed or any detail cell
                    // differs from the snapshot taken by BackupStock.
                    if (!DataModified && !DetailModified())
                    {
                        return;
                    }
                    else
                    {
                        if (ClassLibraryData.ClassStaticData.ShowMessage(this, "是否真的放弃您刚才修改的所有数据？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Windows opened from FormStockIndent or FormAlmighty close without a
                            // restore, so their edits stay as written.
                            if (ParentWindow1 != null)
                            {
                                // Line edits are written to the database as they are made, so
                                // discarding them means rebuilding the order from the snapshot.
                                // This happens only when ParentWindow1 is set.
                                if (RestoreStock(sStockID, ref ErrorMessage))
                                {
                                    // After a successful restore the order is selected again in
                                    // FormStock's list.
                                    ParentWindow1.SelectRow(sStockID);
                                }
                                else
                                {
                                    ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "恢复数据失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    // Closing is cancelled when the restore fails, so the user can
                                    // retry or save instead.
                                    e.Cancel = true;  //取消关闭窗体
                                    return;
                                }
                            }
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Replaces the stored order with the snapshot. It deletes the order through FormStock,
        /// re-adds every backed-up line, then re-adds the header. It stops at the first line that
        /// fails, and the header is then not written.
        /// </summary>
        private bool RestoreStock(string StockID, ref string ErrorMessage)
        {
            bool bOK;
            bOK = true;
            ClassLibraryOperation.Stock.ClassStockDetail FormStockDetail;
            // The detail object is taken from OperatingStockRow before the delete, and the
            // backed-up lines are written through it.
            FormStockDetail = (ClassLibraryOperation.Stock.ClassStockDetail)(ClassLibraryData.ClassStaticData.Stock.StockDetail[OperatingStockRow]);

            // The order is deleted first, then re-added line by line with the original line
            // numbers, with the header last. The stored order then matches the snapshot taken when
            // the window opened.
            if (ParentWindow1.DeleteStock(StockID, ref ErrorMessage))
            {
                // The backup rows hold the signed stored values, not the absolute values shown in
                // the grid. No sign change is needed when they are written back.
                for (int i = 0; i < BackupStockDetailItem.StockDetailListDS.Tables[0].Rows.Count; i++)
                {
                    int iNumber;
                    // Each line keeps its original 单内序号, so line numbers after the restore match
                    // those the order had when opened.
                    iNumber = int.Parse(BackupStockDetailItem.StockDetailListDS.Tables[0].Rows[i]["单内序号"].ToString());
                    string sMerchandiseID;
                    sMerchandiseID = BackupStockDetailItem.StockDetailListDS.Tables[0].Rows[i]["商品内码"].ToString();
                    string sMerchandiseName;
                    sMerchandiseName = BackupStockDetailItem.StockDetailListDS.Tables[0].Rows[i]["商品名称"].ToString();
                    string sMerchandiseUnit;
                    sMerchandiseUnit = BackupStockDetailItem.StockDetailListDS.Tables[0].Rows[i]["计量单位"].ToString();
                    decimal dREFPrice;
                    dREFPrice = decimal.Parse(BackupStockDetailItem.StockDetailListDS.Tables[0].Rows[i]["进货单价"].ToString());
                    decimal dREFCount;
                    dREFCount = decimal.Parse(BackupStockDetailItem.StockDetailListDS.Tables[0].Rows[i]["进货数量"].ToString());
                    decimal dREFMoney;
                    dREFMoney = decimal.Parse(BackupStockDetailItem.StockDetailListDS.Tables[0].Rows[i]["金额"].ToString());
                    string sWarehouse;
                    sWarehouse = BackupStockDetailItem.StockDetailListDS.Tables[0].Rows[i]["仓库"].ToString();
                    string sSecurityNumber;
                    // The serial list is written back as stored, with its backslash separators.
                    sSecurityNumber = BackupStockDetailItem.StockDetailListDS.Tables[0].Rows[i]["序列号"].ToString();
                    string sDateOfExpiry;
                    sDateOfExpiry = "";
                    if (BackupStockDetailItem.StockDetailListDS.Tables[0].Rows[i]["到期日期"] != null)
                    {
                        sDateOfExpiry = BackupStockDetailItem.StockDetailListDS.Tables[0].Rows[i]["到期日期"].ToString();
                    }
                    if (!FormStockDetail.Add(iNumber, sMerchandiseID, sMerchandiseName, sMerchandiseUnit, dREFPrice, dREFCount, dREFMoney, sWarehouse, sSecurityNumber, sDateOfExpiry, ref ErrorMessage))
                    {
                        bOK = false;
                        break;
                    }
                }
                if (bOK)
                {
                    // The parameter is overwritten with the backed-up ID, so the header is
                    // re-added under the ID the order had when it was opened.
                    StockID = BackupStockID;
                    string sCategory;
                    sCategory = "进货";
                    // The return box cannot change on an opened order, so this category matches
                    // the stored type.
                    if (checkBoxReturn.Checked)
                    {
                        sCategory = "退货";
                    }
                    string sSettledState;
                    //按原总金额与原付款金额确定结算状态
                    sSettledState = "";
                    // Settlement is decided from the signed backup amounts. A return of -60 with
                    // -60 refunded is "已结算".
                    if (BackupMoney == BackupPaiedMoney)
                    {
                        sSettledState = "已结算";
                    }
                    string sVendor;
                    sVendor = BackupVendor;
                    System.DateTime dStockDate;
                    dStockDate = BackupStockDate;
                    string sAccount;
                    sAccount = BackupAccount;
                    string sStaff;
                    sStaff = BackupStaff;
                    decimal dDebt;
                    // BackupMoney and BackupPaiedMoney are the signed stored amounts, so a return
                    // keeps its negative totals.
                    dDebt = BackupMoney;
                    decimal dPaied;
                    dPaied = BackupPaiedMoney;
                    string sMemo;
                    sMemo = BackupMemo;
                    if (ClassLibraryData.ClassStaticData.Stock.Add(StockID, dStockDate, sCategory, sVendor, dDebt, sSettledState, dPaied, sAccount, sStaff, sMemo, ref ErrorMessage))
                    {
                        // FormStock receives the re-added header as a new list row and selects it.
                        ParentWindow1.AddDS(StockID);
                        ParentWindow1.SelectRow(StockID);
                    }
                    else
                    {
                        bOK = false;
                    }
                }
            }
            else
            {
                // A failed delete leaves the stored order as it was, and FormClosing then keeps
                // the window open.
                ErrorMessage = ErrorMessage + "错误代码：0511281054。清除临时数据失败。\n";
                bOK = false;
            }
            return bOK;
        }

        private void dataGridView_ColumnWidthChanged(object sender, System.Windows.Forms.DataGridViewColumnEventArgs e)
        {
            // Skipped while a resize is already running, since ResizeDataGridView itself changes
            // widths and would raise this event again.
            if (!Layoutting)
            {
                Layoutting = true;
                ClassLibraryCommon.ClassInterface.ResizeDataGridView(ref this.dataGridView);
                Layoutting = false;
            }
        }

        private void comboBoxVendor_Enter(System.Object sender, System.EventArgs e)
        {
        }

        private void comboBoxStaff_Enter(System.Object sender, System.EventArgs e)
        {
        }

        private void dataGridView_Sorted(System.Object sender, System.EventArgs e)
        {
            // Sorting moves rows, so the line selected before the header click is found again by
            // its line number.
            SetListFoucs();
        }

        /// <summary>
        /// Moves the current cell back to the row whose line number was recorded before sorting,
        /// keeping the current column. If no row matches, the selection is unchanged.
        /// </summary>
        private void SetListFoucs()
        {
            // The line number is read from the column by name, so this works wherever the user has
            // dragged that column.
            for (int i = 0; i <= dataGridView.RowCount - 1; i++)
            {
                int Number = int.Parse(dataGridView["单内序号", i].Value.ToString());
                if (Number == CurrentKeyValue)
                {
                    // Keeps the column the user was in and moves only the row.
                    dataGridView.CurrentCell = dataGridView[dataGridView.CurrentCellAddress.X, i];
                    break;
                }
            }
        }

        /// <summary>
        /// Starts the system calculator. Any exception from Process.Start is caught and reported in
        /// a message.
        /// </summary>
        private void buttonCalc_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("calc.exe");
            }
            catch
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, "当前环境不能启动计算器。", "启动计算器失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Applies the order type to the box colour, the wording and the title whenever the return
        /// box changes.
        /// </summary>
        private void checkBoxReturn_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (this.checkBoxReturn.Checked)
            {
                this.checkBoxReturn.ForeColor = Color.Red;
                SetReturnTips(true);
                // In edit mode the title repeats the label SetReturnTips has just set. In new
                // mode, and before any mode is set, it is the fixed "新增退货单".
                this.Text = RunningMode == "修改" ? RunningMode + labelTitle.Text : "新增退货单";
            }
            else
            {
                this.checkBoxReturn.ForeColor = Color.Black;
                SetReturnTips(false);
                // Unticking always gives "新增进货单", whatever the mode.
                this.Text = "新增进货单";
            }
        }

        /// <summary>
        /// Switches all labels, menu texts and column headers between purchase and return wording.
        /// </summary>
        private void SetReturnTips(bool State)
        {
            // Only texts and colours change here. The stored sign and the category are decided at
            // save time from checkBoxReturn.
            if (State)
            {
                groupBoxBaseInfo.Text = "退货单基本信息";
                labelTitle.Text = "进货单 - 退货";
                labelTitle.ForeColor = Color.Red;
                labelStockID.Text = "退货单编号";
                buttonNewStockID.Text = "自动生成一个退货单编号&A";
                labelStockDate.Text = "退货日期";
                labelMoneyAccount.Text = "退款收款账户";
                labelPayMoney.Text = "退款金额";
                textBoxMoney.ForeColor = Color.Red;
                groupBoxDetailInfo.Text = "退货单详细信息";
                buttonNewDetail.Text = "新增退货商品&N";
                buttonModifyDetail.Text = "修改退货商品&M";
                buttonDeleteDetail.Text = "删除退货商品&D";
                // Load removes the price column for staff without cost permission, so it is looked
                // up by name first. The quantity column is always present.
                if (dataGridView.Columns.Contains("进货单价"))
                {
                    dataGridView.Columns["进货单价"].HeaderText = "退货单价";
                }
                dataGridView.Columns["进货数量"].HeaderText = "退货数量";
                checkBoxKeepInfo.Text = "新增退货单时保留当前基本信息，以方便新增类似退货单&K";
                buttonSaveNew.Text = "保存并新增退货单&S";
                新增进货商品ToolStripMenuItem.Text = "新增退货商品";
                修改进货商品ToolStripMenuItem.Text = "修改退货商品";
                删除进货商品ToolStripMenuItem.Text = "删除退货商品";
            }
            else
            {
                groupBoxBaseInfo.Text = "进货单基本信息";
                labelTitle.Text = "进货单";
                labelTitle.ForeColor = Color.Black;
                labelStockID.Text = "进货单编号";
                buttonNewStockID.Text = "自动生成一个进货单编号&A";
                labelStockDate.Text = "进货日期";
                labelMoneyAccount.Text = "货款支出账户";
                labelPayMoney.Text = "付款金额";
                textBoxMoney.ForeColor = Color.Black;
                groupBoxDetailInfo.Text = "进货单详细信息";
                buttonNewDetail.Text = "新增进货商品&N";
                buttonModifyDetail.Text = "修改进货商品&M";
                buttonDeleteDetail.Text = "删除进货商品&D";
                dataGridView.Columns[3].HeaderText = "进货单价";
                dataGridView.Columns[4].HeaderText = "进货数量";
                checkBoxKeepInfo.Text = "新增进货单时保留当前基本信息，以方便新增类似进货单&K";
                buttonSaveNew.Text = "保存并新增进货单&S";
                新增进货商品ToolStripMenuItem.Text = "新增进货商品";
                修改进货商品ToolStripMenuItem.Text = "修改进货商品";
                删除进货商品ToolStripMenuItem.Text = "删除进货商品";
            }
        }

        /// <summary>
        /// Once the grid has a line the order type is fixed. A return stays ticked and disabled,
        /// and a purchase hides the box.
        /// </summary>
        private void dataGridView_RowsAdded(System.Object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Runs for every row the grid receives, including the rows bound by RefreshDetail when
            // an order is opened.
            if (checkBoxReturn.Checked)
            {
                checkBoxReturn.Enabled = false;
            }
            else
            {
                checkBoxReturn.Visible = false;
            }
        }

        private void dataGridView_RowsRemoved(System.Object sender, DataGridViewRowsRemovedEventArgs e)
        {
        }

        /// <summary>
        /// Does nothing for staff without cost permission.
        /// </summary>
        private void UpdateREFCost(string StockID)
        {
            // The reference cost is recomputed through Stock.UpdateREFCost only for staff who can
            // see costs.
            if (ClassLibraryData.ClassStaticData.currentStaffViewCostPermission)
            {
                ClassLibraryData.ClassStaticData.Stock.UpdateREFCost(StockID);
            }
        }

        /// <summary>
        /// Resolves whatever the user left in the vendor box into a listed vendor and refreshes the
        /// debt labels.
        /// </summary>
        private void comboBoxVendor_Leave(object sender, EventArgs e)
        {
            //自动补齐供货商
            if (comboBoxVendor.Text == "" || comboBoxVendor.Text == "- 请输入或选择 -")
            {
                // An empty or prompt entry is replaced by the item at index 1, which needs at
                // least two items in the list.
                comboBoxVendor.SelectedIndex = 1;
            }
            // Read after the prompt replacement above, so a prompt or empty entry leaves with the
            // name at index 1.
            string sBargainerName = comboBoxVendor.Text.Trim();
            // Text matching no list item is resolved through Bargainer.Decode, which is given the
            // name or code the user typed. The box is then set to the resolved name.
            if (comboBoxVendor.SelectedIndex < 0)
            {
                string ErrorMessage = "";
                // Names longer than 200 characters are rejected before the lookup.
                if (ClassLibraryCommon.ClassData.CheckStringLength(sBargainerName, 200, "供货商", ref ErrorMessage))
                {
                    System.Data.DataRow ResultRow = ClassLibraryData.ClassStaticData.Bargainer.BargainerListDS.Tables[0].NewRow();
                    // Decode takes the typed name or code and returns the matching vendor row, or
                    // null when none matches.
                    ResultRow = ClassLibraryData.ClassStaticData.Bargainer.Decode(sBargainerName);
                    if (ResultRow != null)
                    {
                        string ss = ResultRow["往来单位名称"].ToString().Trim();
                        // "POS零售客户" is entered as "一般往来单位" on this form.
                        if (ss.Trim() == "POS零售客户")
                        {
                            ss = "一般往来单位";
                        }
                        SetDRBalance(ss);
                        // Setting the text raises comboBoxVendor_TextChanged, which marks the
                        // header as changed.
                        comboBoxVendor.Text = ss;
                    }
                    else
                    {
                        //由选择按钮打开往来单位窗口回调过来不弹窗提示
                        if (this.ActiveControl == buttonManagementVendor)
                        {
                            comboBoxVendor.SelectedIndex = 1;
                            return;
                        }
                        ClassLibraryData.ClassStaticData.ShowMessage(this, "您输入的供货商名称或编码无效，请您重新选择或输入。" + "\n\n" + "您可以在列表中选择一个已有的供货商，也可以输入该供货商的名称或助记码（或其中的一部分）输入一个已有的供货商。" + "\n\n" + "如果您现在想要新增一个供货商，您可以点击供货商下拉列表框右侧的三点按钮，打开业务往来单位管理窗口进行新增操作。", "供货商名称或编码无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        comboBoxVendor.SelectAll();
                        // Focus goes back to the vendor box, which makes a pending button click
                        // skip its action through its Focused check.
                        comboBoxVendor.Focus();
                    }
                }
                else
                {
                    ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "供货商无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    comboBoxVendor.SelectAll();
                    comboBoxVendor.Focus();
                }
            }
            else
            {
                // A listed vendor needs no lookup, so only the balance labels are refreshed.
                SetDRBalance(sBargainerName);
            }
        }

        /// <summary>
        /// Reads the vendor's balance from the server and fills the three debt labels. For staff
        /// without cost permission only the name label changes, and the others keep "受保护数据".
        /// </summary>
        private void SetDRBalance(string bargainerName)
        {
            labelBargainerName.Text = bargainerName;
            if (ClassLibraryData.ClassStaticData.currentStaffViewCostPermission)
            {
                var FormWaitMessage = new ClassLibraryCommon.ClassWaitMessage("正在获取数据，请稍候......");
                FormWaitMessage.Show();
                // This order's unsigned debt, total minus paid. It is negative when the order is
                // overpaid.
                decimal dDR = GetCurrentDR();
                decimal DRBefore = (decimal)0.0;
                decimal reduce = (decimal)0.0;
                // When a saved order is being edited, the vendor balance read from the server
                // already includes this order's own debt. That debt is taken back out here so the
                // label shows the balance as it stood before the order. A new order keeps reduce
                // at zero because it is not yet in the balance. So does one opened from
                // FormStockIndent without isModify, or one opened from FormAlmighty.
                if (RunningMode == "修改" && ParentWindow1 != null)
                {
                    reduce = dDR;
                }
                else if (ParentWindow2 != null && isModify == true)
                {
                    reduce = dDR;
                }
                else if (ParentWindow2 != null && isModify == false)
                {
                    reduce = (decimal)0;
                }
                else if (ParentWindowAlmighty != null)
                {
                    reduce = (decimal)0;
                }

                // Worked example for a purchase being edited: server balance 500, total 300, paid
                // 100. This gives a debt of 200, a before-balance of 300 and a running balance of
                // 500 again. For a return of 80 with nothing refunded, the before-balance is 580,
                // this order shows -80 and the running balance is 500.
                if (GetDRBefore(bargainerName, reduce, ref DRBefore))
                {
                    // "###0.00" has no group separator and always two decimals, so 1234.5 shows as
                    // 1234.50 and 0 as 0.00.
                    labelDRBalanceBefore.Text = DRBefore.ToString("###0.00");
                    // GetCurrentDR works on the unsigned amounts in the text boxes. A return's
                    // debt is therefore negated here so that it lowers the vendor's balance.
                    if (checkBoxReturn.Checked) dDR = (decimal)0 - dDR;
                    labelDR.Text = dDR.ToString("###0.00");
                    decimal DRBalance = DRBefore;
                    DRBalance = DRBalance + dDR;
                    labelDRBalance.Text = DRBalance.ToString("###0.00");
                }
                else
                {
                    // On failure the before-balance label holds text, not a number. SetDRInfo
                    // checks that label, so it stops updating the debt labels until a later
                    // SetDRBalance succeeds.
                    labelDRBalanceBefore.Text = "获得数据失败";
                    // Here dDR is shown without the return sign, even for a return.
                    labelDR.Text = dDR.ToString("0.00");
                    labelDRBalance.Text = "获得数据失败";
                }
                FormWaitMessage.Hide();
            }
        }

        /// <summary>
        /// Fetches the vendor balance into before and removes this order's share, given as reduce.
        /// Returns false if the lookup fails.
        /// </summary>
        private bool GetDRBefore(string bargainerName, decimal reduce, ref decimal before)
        {
            bool bReturn;
            bReturn = false;
            string sErrorMessage;
            sErrorMessage = "";
            if (ClassLibraryData.ClassStaticData.Bargainer.GetBargainerBalance(bargainerName, ref before, ref sErrorMessage))
            {
                if (checkBoxReturn.Checked)
                {
                    // A return reduces what is owed to the vendor, so removing its effect adds the
                    // amount back. A purchase's effect is subtracted.
                    before = before + reduce;
                }
                else
                {
                    before = before - reduce;
                }
                bReturn = true;
            }
            return bReturn;
        }
        /// <summary>
        /// Returns this order's unpaid amount, unsigned: total minus paid from the text boxes, or 0
        /// if either is not a number. Without cost permission the hidden amounts are used.
        /// </summary>
        private decimal GetCurrentDR()
        {
            // If either box fails IsValidNumber, the debt is 0 whatever the other box holds.
            decimal dDR;
            dDR = (decimal)0;
            if (ClassLibraryData.ClassStaticData.currentStaffViewCostPermission)
            {
                if (ClassLibraryCommon.ClassData.IsValidNumber(textBoxPaiedMoney.Text) && ClassLibraryCommon.ClassData.IsValidNumber(textBoxMoney.Text))
                {
                    decimal dDebt;
                    decimal dPaied;
                    dDebt = decimal.Parse(textBoxMoney.Text);
                    dPaied = decimal.Parse(textBoxPaiedMoney.Text);
                    dDR = dDebt - dPaied;
                }
            }
            else
            {
                // Example: a hidden total of 300 and a hidden paid amount of 0 give 300 here,
                // while GetPaiedMoney treats the same order as fully paid.
                dDR = protectedTotalMoney - protectedPaiedMoney;
            }
            return dDR;
        }

        /// <summary>
        /// Checks that the handler name has at most 20 characters, then passes it to
        /// Staff.UpdateList. On failure the box is selected again. Runs on both
        /// SelectedIndexChanged and Leave.
        /// </summary>
        private void CheckStaff()
        {
            // Validates the handler and keeps the staff list up to date. On any failure focus is
            // sent back to the box.
            string ErrorMessage;
            ErrorMessage = "";
            string StaffName;
            StaffName = comboBoxStaff.Text.Trim();
            if (ClassLibraryCommon.ClassData.CheckStringLength(StaffName, 20, "经手人", ref ErrorMessage))
            {
                if (!ClassLibraryData.ClassStaticData.Staff.UpdateList(ref comboBoxStaff, ref ErrorMessage))
                {
                    // This text means the user declined the restore offered by UpdateList. The
                    // user is then asked for a different name so it does not clash with the
                    // earlier handler.
                    if (ErrorMessage.IndexOf("用户取消恢复操作") > -1)
                    {
                        // This overload is given no owner window, unlike most messages in this
                        // form.
                        ClassLibraryData.ClassStaticData.ShowMessage("请您给这个经手人重新起名，以避免与以前的那个经手人重名。", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        ClassLibraryData.ClassStaticData.ShowMessage(ErrorMessage, "自动维护经手人列表失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    comboBoxStaff.SelectAll();
                    comboBoxStaff.Focus();
                }
            }
            else
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "经手人无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                comboBoxStaff.SelectAll();
                comboBoxStaff.Focus();
            }
        }

        /// <summary>
        /// Fills in the unknown handler, then validates unless focus is moving to Cancel.
        /// </summary>
        private void comboBoxStaff_Leave(object sender, System.EventArgs e)
        {
            string StaffName;
            StaffName = comboBoxStaff.Text.Trim();
            if (StaffName == "" || StaffName == "- 请选择 -" || StaffName == "- 请输入或选择 -")
            {
                // The leading space is part of the value and matches the fallback in the save
                // methods.
                comboBoxStaff.Text = " 未知经手人";
            }
            // No check when leaving for Cancel, so an invalid handler name does not block
            // cancelling.
            if (this.ActiveControl != buttonCancel)
            {
                CheckStaff();
            }
        }

        /// <summary>
        /// Checks the 200-character memo limit on leaving the box. CheckData checks it again at
        /// save time.
        /// </summary>
        private void textBoxMemo_Leave(System.Object sender, System.EventArgs e)
        {
            // No check when leaving for Cancel, so an overlong memo does not block cancelling.
            if (this.ActiveControl != buttonCancel)
            {
                string ErrorMessage;
                ErrorMessage = "";
                if (!ClassLibraryCommon.ClassData.CheckStringLength(textBoxMemo.Text, 200, "备注", ref ErrorMessage))
                {
                    ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "备注无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    textBoxMemo.SelectAll();
                    textBoxMemo.Focus();
                }
            }
        }
        /// <summary>
        /// Besides marking the header dirty, this handler re-enables the save buttons.
        /// </summary>
        private void textBoxMemo_TextChanged(System.Object sender, System.EventArgs e)
        {
            DataModified = true;
            StockBaseInfoSaved = false;
            // In edit mode buttonSaveNew stays disabled, and only save-and-close is enabled again.
            if (RunningMode == "新增")
            {
                buttonSaveNew.Enabled = true;
            }
            buttonSaveClose.Enabled = true;
        }

        /// <summary>
        /// Preview requires the same full check as saving, although nothing is written.
        /// </summary>
        private void buttonPrintPreview_Click(object sender, System.EventArgs e)
        {
            //先走控件的失去焦点事件，再走预览事件
            this.buttonPrintPreview.Focus();
            // Skipped when a Leave handler has put focus back on a control with bad input.
            if (buttonPrintPreview.Focused)
            {
                string sTmpString = CheckData(true, true);
                if (sTmpString == "")
                {
                    generateFrmJHDReport();
                    // The preview is modal, so the report window is disposed only after the user
                    // closes it.
                    frmJHDReportPreview.ShowDialog();
                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed here.
                    frmJHDReportPreview.Dispose();
                }
                else
                {
                    ClassLibraryData.ClassStaticData.ShowMessage(this, sTmpString, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Prints without showing the report window. The window is still built, because its report
        /// viewer holds the LocalReport that is printed.
        /// </summary>
        private void buttonPrint_Click(object sender, System.EventArgs e)
        {
            //先走控件的失去焦点事件，再走打印事件
            this.buttonPrint.Focus();
            // Skipped when a Leave handler has put focus back on a control with bad input.
            if (buttonPrint.Focused)
            {
                string sTmpString = CheckData(true, true);
                if (sTmpString == "")
                {
                    generateFrmJHDReport();
                    printJHD = new ClassLibraryCommon.PrintReport();
                    // BillMode from the system parameters is passed to the print routine as it is.
                    printJHD.printReport(frmJHDReportPreview.reportViewer.LocalReport, ClassLibraryData.ClassStaticData.SystemParameter.BillMode);
                    frmJHDReportPreview.Dispose();
                }
                else
                {
                    ClassLibraryData.ClassStaticData.ShowMessage(this, sTmpString, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        /// <summary>
        /// Builds the 19 report parameters by fixed position. With a known order row, the line data
        /// comes from DS. Without one, the report is made from header fields only and has no
        /// settlement text.
        /// </summary>
        private void generateFrmJHDReport()
        {
            // Always assigns frmJHDReportPreview. Both branches fill the same 19 parameters,
            // except the settlement text and the line data.
            if (OperatingStockRow >= 0)
            {
                ClassLibraryOperation.Stock.ClassStockDetail FormStockDetail;
                FormStockDetail = (ClassLibraryOperation.Stock.ClassStockDetail)(ClassLibraryData.ClassStaticData.Stock.StockDetail[OperatingStockRow]);
                System.Data.DataSet stockDetailDS;
                stockDetailDS = new System.Data.DataSet();
                System.Data.DataTable JHDList;
                JHDList = ClassLibraryData.ClassStaticData.Stock.StockListDS.Tables[0];
                decimal dDebt;
                // The report amounts come from the boxes, so they are unsigned. Text that is not a
                // number counts as 0.
                if (ClassLibraryCommon.ClassData.IsValidNumber(textBoxMoney.Text))
                {
                    dDebt = decimal.Parse(textBoxMoney.Text);
                }
                else
                {
                    dDebt = (decimal)0;
                }
                decimal dPaied;
                if (ClassLibraryCommon.ClassData.IsValidNumber(textBoxPaiedMoney.Text))
                {
                    dPaied = decimal.Parse(textBoxPaiedMoney.Text);
                }
                else
                {
                    dPaied = (decimal)0;
                }
                Microsoft.Reporting.WinForms.ReportParameter[] parameters;
                parameters = new Microsoft.Reporting.WinForms.ReportParameter[19];
                // Every one of the 19 slots is filled below. The array index, not the parameter
                // name, sets each parameter's position.
                parameters[0] = new Microsoft.Reporting.WinForms.ReportParameter("商户名", ClassLibraryData.ClassStaticData.SystemParameter.CompanyName);
                //进货&退货
                bool selectInOrOut;
                selectInOrOut = true;
                // selectInOrOut is true for a purchase and picks the 实付/未付 wording. False picks
                // the 已收/未收 wording for a return.
                if (checkBoxReturn.Checked == false)
                {
                    selectInOrOut = true;
                    parameters[1] = new Microsoft.Reporting.WinForms.ReportParameter("单类型", "");
                    parameters[16] = new Microsoft.Reporting.WinForms.ReportParameter("单号类型", "进货");
                    parameters[18] = new Microsoft.Reporting.WinForms.ReportParameter("账户类型", "付款");
                }
                else
                {
                    selectInOrOut = false;
                    parameters[1] = new Microsoft.Reporting.WinForms.ReportParameter("单类型", "(退货)");
                    parameters[16] = new Microsoft.Reporting.WinForms.ReportParameter("单号类型", "退货");
                    parameters[18] = new Microsoft.Reporting.WinForms.ReportParameter("账户类型", "收款");
                    stockDetailDS = FormStockDetail.StockDetailListDS.Copy();
                    int RowCount;
                    RowCount = FormStockDetail.RowCount;
                    for (int i = 0; i < RowCount; i++)
                    {
                        stockDetailDS.Tables[0].Rows[i]["商品名称"] = stockDetailDS.Tables[0].Rows[i]["商品名称"].ToString() + " " + stockDetailDS.Tables[0].Rows[i]["序列号"].ToString();
                        stockDetailDS.Tables[0].Rows[i]["进货数量"] = decimal.Parse(FormStockDetail.StockDetailListDS.Tables[0].Rows[i]["进货数量"].ToString()) * (decimal)(-1);
                        stockDetailDS.Tables[0].Rows[i]["金额"] = decimal.Parse(FormStockDetail.StockDetailListDS.Tables[0].Rows[i]["金额"].ToString()) * (decimal)(-1);
                    }
                }
                // The date is turned into text with the current culture's default format.
                parameters[2] = new Microsoft.Reporting.WinForms.ReportParameter("开单日期", dateTimePickerStockDate.Value.ToString());
                if (comboBoxAccount.Text.Trim() == "- 请选择 -")
                {
                    parameters[3] = new Microsoft.Reporting.WinForms.ReportParameter("付款账户", "尚未指定");
                }
                else
                {
                    parameters[3] = new Microsoft.Reporting.WinForms.ReportParameter("付款账户", comboBoxAccount.Text.Trim());
                }
                // The print date comes from the local clock, while the order date comes from the
                // picker.
                parameters[4] = new Microsoft.Reporting.WinForms.ReportParameter("打印日期", System.DateTime.Now.ToString());
                if (comboBoxVendor.Text.Trim() == "- 请输入或选择 -")
                    parameters[5] = new Microsoft.Reporting.WinForms.ReportParameter("供货商名称", "一般往来单位");
                else
                    parameters[5] = new Microsoft.Reporting.WinForms.ReportParameter("供货商名称", comboBoxVendor.Text.Trim());
                // Single quotes are doubled because DataTable.Select takes quoted string literals.
                DataRow[] rs = ClassLibraryData.ClassStaticData.Bargainer.BargainerListDS.Tables[0].Select("往来单位名称='" + comboBoxVendor.Text.Replace("'", "''") + "'");
                if (rs.Length > 0)
                {
                    // A missing phone number, or the NotShowBargainerInBill setting, prints an
                    // empty phone. The address below follows the same rule.
                    if (rs[0]["联系电话"] == DBNull.Value || ClassLibraryData.ClassStaticData.SystemParameter.NotShowBargainerInBill)
                    {
                        parameters[6] = new Microsoft.Reporting.WinForms.ReportParameter("供货商电话", "");
                    }else
                        parameters[6] = new Microsoft.Reporting.WinForms.ReportParameter("供货商电话", (string)rs[0]["联系电话"]);
                    if (rs[0]["邮政地址"] == DBNull.Value || ClassLibraryData.ClassStaticData.SystemParameter.NotShowBargainerInBill)
                    {
                        parameters[7] = new Microsoft.Reporting.WinForms.ReportParameter("供货商地址", "");
                    }else
                        parameters[7] = new Microsoft.Reporting.WinForms.ReportParameter("供货商地址", (string)rs[0]["邮政地址"]);

                }else
                {
                    parameters[6] = new Microsoft.Reporting.WinForms.ReportParameter("供货商电话", "");
                    parameters[7] = new Microsoft.Reporting.WinForms.ReportParameter("供货商地址", "");
                }
                
                // Amount in words and figures is printed only for staff with cost permission.
                // Others get a blank and "0".
                if (ClassLibraryCommon.ClassData.IsValidNumber(textBoxMoney.Text.Trim()) && ClassLibraryData.ClassStaticData.currentStaffViewCostPermission)
                {
                    parameters[8] = new Microsoft.Reporting.WinForms.ReportParameter("金额大写", ClassLibraryCommon.Money.GetCnString(textBoxMoney.Text.Trim()));
                    parameters[9] = new Microsoft.Reporting.WinForms.ReportParameter("金额", textBoxMoney.Text.Trim());
                }
                else
                {
                    parameters[8] = new Microsoft.Reporting.WinForms.ReportParameter("金额大写", "");
                    parameters[9] = new Microsoft.Reporting.WinForms.ReportParameter("金额", "0");
                }
                //结算状态
                decimal needPaied;
                // A positive result is still owed and a negative one was overpaid. Example: a
                // total of 100 with 120 paid prints 实付货款 120 and 多付货款 20.
                needPaied = dDebt - dPaied;
                string money1, money2;
                money1 = ClassLibraryCommon.Money.getMoneyFormatString(needPaied.ToString());
                money2 = ClassLibraryCommon.Money.getMoneyFormatString(dPaied.ToString());
                string settleFlag;
                // Example: total 100 and paid 100 print "已结算". Total 100 and paid 60 print 实付货款 60
                // and 未付货款 40.
                if (needPaied == 0)
                {
                    settleFlag = "已结算";
                }
                else if (needPaied > 0)
                {
                    if (selectInOrOut == true)
                    {
                        settleFlag = "实付货款: " + money2 + "  未付货款: " + ClassLibraryCommon.Money.getMoneyFormatString(needPaied.ToString());
                    }
                    else
                    {
                        settleFlag = "已收货款: " + money2 + "  未收货款: " + ClassLibraryCommon.Money.getMoneyFormatString(needPaied.ToString());
                    }
                }
                else
                {
                    // Makes the overpayment positive for printing.
                    needPaied = needPaied * -1;
                    if (selectInOrOut == true)
                    {
                        settleFlag = "实付货款: " + money2 + "  多付货款: " + ClassLibraryCommon.Money.getMoneyFormatString(needPaied.ToString());
                    }
                    else
                    {
                        settleFlag = "已收货款: " + money2 + " 多收货款: " + ClassLibraryCommon.Money.getMoneyFormatString(needPaied.ToString());
                    }
                }
                // The three debt labels are appended exactly as they read on screen.
                settleFlag += " 前欠款:"+ ClassLibraryCommon.Money.getMoneyFormatString(labelDRBalanceBefore.Text) + " 本次欠款:"+ ClassLibraryCommon.Money.getMoneyFormatString(labelDR.Text) + " 累积欠款:"+ ClassLibraryCommon.Money.getMoneyFormatString(labelDRBalance.Text);
                // The settlement text is printed only when StockBillPrintPayState is set.
                if (ClassLibraryData.ClassStaticData.SystemParameter.StockBillPrintPayState)
                {
                    parameters[10] = new Microsoft.Reporting.WinForms.ReportParameter("结算状态", settleFlag); //结算状态
                }
                else
                {
                    parameters[10] = new Microsoft.Reporting.WinForms.ReportParameter("结算状态", "");
                }
                parameters[11] = new Microsoft.Reporting.WinForms.ReportParameter("备注", textBoxMemo.Text);
                parameters[12] = new Microsoft.Reporting.WinForms.ReportParameter("电话", ClassLibraryData.ClassStaticData.SystemParameter.CompanyTel);
                parameters[13] = new Microsoft.Reporting.WinForms.ReportParameter("地址", ClassLibraryData.ClassStaticData.SystemParameter.CompanyAddress);
                var FormUserInfo = new ClassLibraryUserInfo.ClassUserInfo(ClassLibraryData.ClassStaticData.SystemParameter.UserInfoString);
                // 制单人 is the logged-in user, who can differ from the handler printed in slot 15.
                parameters[14] = new Microsoft.Reporting.WinForms.ReportParameter("制单人", FormUserInfo.StaffName);
                if (comboBoxStaff.Text.Trim() == "- 请输入或选择 -")
                {
                    // The printed fallback has no leading space, unlike the value the save methods
                    // store.
                    parameters[15] = new Microsoft.Reporting.WinForms.ReportParameter("经手人", "未知经手人");
                }
                else
                {
                    parameters[15] = new Microsoft.Reporting.WinForms.ReportParameter("经手人", comboBoxStaff.Text.Trim());
                }
                parameters[17] = new Microsoft.Reporting.WinForms.ReportParameter("单号", textBoxStockID.Text);
                if (!ClassLibraryData.ClassStaticData.currentStaffViewCostPermission)
                {
                    // ClearCost changes DS in place, and DS is the grid's data source. Prices and
                    // amounts therefore stay empty there until the lines are reloaded.
                    ClearCost(ref DS);
                }
                if (checkBoxReturn.Checked)
                {
                    // DS is the grid's display copy, so the report shows the unsigned quantities
                    // and amounts and the rebuilt names.
                    frmJHDReportPreview = new ClassLibraryReport.Report.WinForm.FrmJHDReportPrint(parameters, DS);
                }
                else
                {
                    frmJHDReportPreview = new ClassLibraryReport.Report.WinForm.FrmJHDReportPrint(parameters, DS);
                }
            }
            else
            {
                // Without a known order row there are no lines to pass, so the report gets header
                // parameters only.
                Microsoft.Reporting.WinForms.ReportParameter[] parameters;
                parameters = new Microsoft.Reporting.WinForms.ReportParameter[19];
                parameters[0] = new Microsoft.Reporting.WinForms.ReportParameter("商户名", ClassLibraryData.ClassStaticData.SystemParameter.CompanyName);
                if (checkBoxReturn.Checked)
                {
                    parameters[1] = new Microsoft.Reporting.WinForms.ReportParameter("单类型", "(退货)");
                    parameters[16] = new Microsoft.Reporting.WinForms.ReportParameter("单号类型", "退货");
                    parameters[18] = new Microsoft.Reporting.WinForms.ReportParameter("账户类型", "收款");
                }
                else
                {
                    parameters[1] = new Microsoft.Reporting.WinForms.ReportParameter("单类型", "");
                    parameters[16] = new Microsoft.Reporting.WinForms.ReportParameter("单号类型", "进货");
                    parameters[18] = new Microsoft.Reporting.WinForms.ReportParameter("账户类型", "付款");
                }
                parameters[2] = new Microsoft.Reporting.WinForms.ReportParameter("开单日期", dateTimePickerStockDate.Value.ToString());
                if (comboBoxAccount.Text.Trim() == "- 请选择 -")
                {
                    parameters[3] = new Microsoft.Reporting.WinForms.ReportParameter("付款账户", "尚未指定");
                }
                else
                {
                    parameters[3] = new Microsoft.Reporting.WinForms.ReportParameter("付款账户", comboBoxAccount.Text.Trim());
                }
                parameters[4] = new Microsoft.Reporting.WinForms.ReportParameter("打印日期", System.DateTime.Now.ToString());
                if (comboBoxVendor.Text.Trim() == "- 请输入或选择 -")
                    parameters[5] = new Microsoft.Reporting.WinForms.ReportParameter("供货商名称", "一般往来单位");
                else
                    parameters[5] = new Microsoft.Reporting.WinForms.ReportParameter("供货商名称", comboBoxVendor.Text.Trim());
                DataRow[] rs = ClassLibraryData.ClassStaticData.Bargainer.BargainerListDS.Tables[0].Select("往来单位名称='" + comboBoxVendor.Text.Replace("'", "''") + "'");
                if (rs.Length > 0)
                {
                    if (rs[0]["联系电话"] == DBNull.Value || ClassLibraryData.ClassStaticData.SystemParameter.NotShowBargainerInBill)
                    {
                        parameters[6] = new Microsoft.Reporting.WinForms.ReportParameter("供货商电话", "");
                    }
                    else
                        parameters[6] = new Microsoft.Reporting.WinForms.ReportParameter("供货商电话", (string)rs[0]["联系电话"]);
                    if (rs[0]["邮政地址"] == DBNull.Value || ClassLibraryData.ClassStaticData.SystemParameter.NotShowBargainerInBill)
                    {
                        parameters[7] = new Microsoft.Reporting.WinForms.ReportParameter("供货商地址", "");
                    }
                    else
                        parameters[7] = new Microsoft.Reporting.WinForms.ReportParameter("供货商地址", (string)rs[0]["邮政地址"]);

                }
                else
                {
                    parameters[6] = new Microsoft.Reporting.WinForms.ReportParameter("供货商电话", "");
                    parameters[7] = new Microsoft.Reporting.WinForms.ReportParameter("供货商地址", "");
                }

                if (ClassLibraryCommon.ClassData.IsValidNumber(textBoxMoney.Text.Trim()) && ClassLibraryData.ClassStaticData.currentStaffViewCostPermission)
                {
                    parameters[8] = new Microsoft.Reporting.WinForms.ReportParameter("金额大写", ClassLibraryCommon.Money.GetCnString(textBoxMoney.Text.Trim()));
                    parameters[9] = new Microsoft.Reporting.WinForms.ReportParameter("金额", textBoxMoney.Text.Trim());
                }
                else
                {
                    parameters[8] = new Microsoft.Reporting.WinForms.ReportParameter("金额大写", "");
                    parameters[9] = new Microsoft.Reporting.WinForms.ReportParameter("金额", "0");
                }
                parameters[10] = new Microsoft.Reporting.WinForms.ReportParameter("结算状态", "");//结算状态
                parameters[11] = new Microsoft.Reporting.WinForms.ReportParameter("备注", textBoxMemo.Text);
                parameters[12] = new Microsoft.Reporting.WinForms.ReportParameter("电话", ClassLibraryData.ClassStaticData.SystemParameter.CompanyTel);
                parameters[13] = new Microsoft.Reporting.WinForms.ReportParameter("地址", ClassLibraryData.ClassStaticData.SystemParameter.CompanyAddress);
                var FormUserInfo = new ClassLibraryUserInfo.ClassUserInfo(ClassLibraryData.ClassStaticData.SystemParameter.UserInfoString);
                parameters[14] = new Microsoft.Reporting.WinForms.ReportParameter("制单人", FormUserInfo.StaffName);
                if (comboBoxStaff.Text.Trim() == "- 请输入或选择 -")
                {
                    parameters[15] = new Microsoft.Reporting.WinForms.ReportParameter("经手人", "未知经手人");
                }
                else
                {
                    parameters[15] = new Microsoft.Reporting.WinForms.ReportParameter("经手人", comboBoxStaff.Text.Trim());
                }
                // Before the first save the box may hold the placeholder text, which is then
                // printed as the order number.
                parameters[17] = new Microsoft.Reporting.WinForms.ReportParameter("单号", textBoxStockID.Text);
                // This constructor takes no DataSet, so the report has no lines.
                frmJHDReportPreview = new ClassLibraryReport.Report.WinForm.FrmJHDReportPrint(parameters);
            }
        }
        /// <summary>
        /// Blanks unit price and amount in every row, so the report carries no cost data. Both
        /// columns must exist in the table.
        /// </summary>
        private void ClearCost(ref System.Data.DataSet DS)
        {
            // Sets DBNull rather than 0, so the report prints empty cells instead of zero costs.
            if (DS.Tables.Count > 0)
            {
                for (int i = 0; i < DS.Tables[0].Rows.Count; i++)
                {
                    DS.Tables[0].Rows[i]["进货单价"] = System.DBNull.Value;
                    DS.Tables[0].Rows[i]["金额"] = System.DBNull.Value;
                }
            }
        }
        /// <summary>
        /// Refreshes this order's debt and the running balance from the boxes, reusing the
        /// before-balance fetched by SetDRBalance.
        /// </summary>
        private void SetDRInfo()
        {
            // Recomputes only when the before-balance label holds a number. It therefore does
            // nothing while the labels show "受保护数据" or "获得数据失败". The before-balance itself is not
            // read again from the server.
            if (ClassLibraryData.ClassStaticData.currentStaffViewCostPermission && ClassLibraryCommon.ClassData.IsValidNumber(labelDRBalanceBefore.Text))
            {
                decimal iTotal;
                decimal iPaied;
                iTotal = 0;
                iPaied = 0;
                if (ClassLibraryCommon.ClassData.IsValidNumber(textBoxMoney.Text))
                {
                    iTotal = decimal.Parse(textBoxMoney.Text);
                    // The signs follow the vendor balance: a purchase adds to it and a return
                    // subtracts from it.
                    if (checkBoxReturn.Checked) { iTotal = -iTotal; }

                }
                if (ClassLibraryCommon.ClassData.IsValidNumber(textBoxPaiedMoney.Text))
                {
                    iPaied = decimal.Parse(textBoxPaiedMoney.Text);
                    if (checkBoxReturn.Checked) { iPaied = -iPaied; }
                }
                decimal dDR;
                decimal dBalanceBefor;
                // Example: before-balance 1000, purchase total 300, paid 200 gives this order 100
                // and a running balance of 1100. As a return, the same figures give -100 and 900.
                dDR = iTotal - iPaied;
                dBalanceBefor = decimal.Parse(labelDRBalanceBefore.Text);
                decimal DRBalance;
                DRBalance = dBalanceBefor + dDR;
                labelDR.Text = dDR.ToString("###0.00");
                labelDRBalance.Text = DRBalance.ToString("###0.00");
            }
        }

        /// <summary>
        /// Scales all line prices so the order total moves to a target entered in FormDiscount.
        /// </summary>
        private void buttonDiscount_Click(System.Object sender, System.EventArgs e)
        {
            if (dataGridView.RowCount > 0)
            {
                decimal dPaied;
                // This holds the order total, which is the amount the discount is taken from.
                dPaied = GetTotalMoney();
                // A total of zero or less is refused, because Discount divides by this value.
                if (dPaied > 0)
                {
                    // FormDiscount hands back the target total through UserInputNubmer. It is
                    // cleared first so a value left by an earlier dialog is not reused.
                    ClassLibraryData.ClassStaticData.UserInputNubmer = 0;
                    var FormDiscount = new ClassLibraryMerchandiseOperation.Sell.FormDiscount(dPaied);
                    // Only OK applies the discount. Cancelling leaves the lines as they were.
                    if (FormDiscount.ShowDialog() == DialogResult.OK)
                    {
                        this.Refresh();
                        var FormWaitMessage = new ClassLibraryCommon.ClassWaitMessage("正在处理，请稍候......");
                        FormWaitMessage.Show();
                        Discount(dPaied, ClassLibraryData.ClassStaticData.UserInputNubmer);
                        // Rebinds the grid to the detail data that Discount just wrote.
                        RefreshDetail();
                        FormWaitMessage.Hide();
                        // Discount already fired SetDRInfo when it wrote the total. This call
                        // recomputes once more after the grid reload.
                        SetDRInfo();
                    }
                }
                else
                {
                    ClassLibraryData.ClassStaticData.ShowMessage(this, "总金额小于等于零时不能进行整单打折。", "操作无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            else
            {
                if (checkBoxReturn.Checked)
                {
                    ClassLibraryData.ClassStaticData.ShowMessage(this, "请先输入退货商品。" + "\n\n" + "输入退货的各种商品时，您可以使用单品打折功能。" + "\n\n" + "如果需要对整个退货单的所有商品进行打折，请在输入所有退货商品之后，使用本功能进行打折。", "操作无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    ClassLibraryData.ClassStaticData.ShowMessage(this, "请先输入进货商品。" + "\n\n" + "输入进货的各种商品时，您可以使用单品打折功能。" + "\n\n" + "如果需要对整个进货单的所有商品进行打折，请在输入所有进货商品之后，使用本功能进行打折。", "操作无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        /// <summary>
        /// Writes every line back with its price scaled by targetMoney / sourceMoney and its amount
        /// recomputed, then sets the boxes to the new total.
        /// </summary>
        private void Discount(decimal sourceMoney, decimal targetMoney)
        {
            string ErrorMessage;
            ErrorMessage = "";
            bool bUnknowValueError;
            bUnknowValueError = false;
            decimal dRate;
            // Discount rate is the target total over the current total. buttonDiscount_Click calls
            // this only with a total above zero, so the division is never by zero.
            dRate = targetMoney / sourceMoney;
            ClassLibraryOperation.Stock.ClassStockDetail FormStockDetail;
            FormStockDetail = (ClassLibraryOperation.Stock.ClassStockDetail)(ClassLibraryData.ClassStaticData.Stock.StockDetail[OperatingStockRow]);
            if (FormStockDetail.StockDetailListDS.Tables.Count > 0)
            {
                decimal dNewTotal;
                dNewTotal = 0;
                for (int i = 0; i < FormStockDetail.StockDetailListDS.Tables[0].Rows.Count; i++)
                {
                    int Number;
                    string MerchandiseID;
                    string MerchandiseName;
                    string MerchandiseUnit;
                    decimal dPrice;
                    decimal dCount;
                    decimal dMoney;
                    string WarehouseName;
                    string SecurityNumber;
                    string DateOfExpiry;
                    // Values come from the cached detail table, which holds the stored signs. A
                    // return's quantity stays negative, so its new amount is negative too.
                    Number = int.Parse(FormStockDetail.StockDetailListDS.Tables[0].Rows[i]["单内序号"].ToString());
                    MerchandiseID = FormStockDetail.StockDetailListDS.Tables[0].Rows[i]["商品内码"].ToString();
                    MerchandiseName = FormStockDetail.StockDetailListDS.Tables[0].Rows[i]["商品名称"].ToString();
                    MerchandiseUnit = FormStockDetail.StockDetailListDS.Tables[0].Rows[i]["计量单位"].ToString();
                    dPrice = decimal.Parse(FormStockDetail.StockDetailListDS.Tables[0].Rows[i]["进货单价"].ToString());
                    // Each line's price is scaled and rounded to 6 places, and the amount is
                    // recomputed from price times quantity rather than scaled directly. Math.Round
                    // on decimal rounds a midpoint to the even digit.
                    dPrice = Math.Round(dPrice * dRate, 6);//进货价保留6位小数
                    dCount = decimal.Parse(FormStockDetail.StockDetailListDS.Tables[0].Rows[i]["进货数量"].ToString());
                    dCount = Math.Round(dCount, 6);//进货量保留6位小数
                    dMoney = dPrice * dCount;
                    dMoney = Math.Round(dMoney, 6);//金额保留6位小数
                    WarehouseName = FormStockDetail.StockDetailListDS.Tables[0].Rows[i]["仓库"].ToString();
                    SecurityNumber = FormStockDetail.StockDetailListDS.Tables[0].Rows[i]["序列号"].ToString();
                    DateOfExpiry = "";
                    if (FormStockDetail.StockDetailListDS.Tables[0].Rows[i]["到期日期"] != null)
                    {
                        DateOfExpiry = FormStockDetail.StockDetailListDS.Tables[0].Rows[i]["到期日期"].ToString();
                    }
                    bool bPrice;
                    bool bMoney;
                    bPrice = false;
                    bMoney = false;
                    // IsValidNumber on the rounded values rejects prices or amounts the system
                    // cannot store. Each failure shows its own message and sets bUnknowValueError
                    // for the whole run.
                    if (ClassLibraryCommon.ClassData.IsValidNumber(dPrice.ToString()))
                    {
                        bPrice = true;
                    }
                    else
                    {
                        bUnknowValueError = true;
                        ClassLibraryData.ClassStaticData.ShowMessage(this, "在更新商品“" + MerchandiseName + "”的进货价时发生错误，请参考以下信息：\n\n您设定的打折比例或优惠金额将导致商品的进货价超出系统允许的范围", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    if (ClassLibraryCommon.ClassData.IsValidNumber(dMoney.ToString()))
                    {
                        bMoney = true;
                    }
                    else
                    {
                        bUnknowValueError = true;
                        ClassLibraryData.ClassStaticData.ShowMessage(this, "在更新商品“" + MerchandiseName + "”的进货总金额时发生错误，请参考以下信息：\n\n您设定的打折比例或优惠金额将导致商品的进货总金额超出系统允许的范围", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    if (bPrice)
                    {
                        if (bMoney)
                        {
                            // Each line is written to the database as the loop reaches it. A
                            // failure on one line is reported and the loop goes on, so the lines
                            // before and after it keep their new prices.
                            if (FormStockDetail.Update(Number, MerchandiseID, MerchandiseName, MerchandiseUnit, dPrice, dCount, dMoney, WarehouseName, SecurityNumber, DateOfExpiry, ref ErrorMessage))
                            {
                                // Only lines that were written successfully count toward the new
                                // total.
                                dNewTotal = dNewTotal + dMoney;
                            }
                            else
                            {
                                ClassLibraryData.ClassStaticData.ShowMessage(this, "在更新商品“" + MerchandiseName + "”的进货价时发生错误，请参考以下信息：" + "\n\n" + ErrorMessage + "\n\n" + "由于数据库中的数据已经更新，建议您逐一核对每种商品的售价是否正确。", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                ErrorMessage = "";
                            }
                        }
                    }
                }
                // Only the sum is rounded to 2 places, so it can drift from the target. Example
                // for a purchase: one line of 30000 at 1.00 discounted to 10000. The rate is one
                // third, the price 0.333333 and the amount 9999.99, so the total becomes 9999.99
                // and the notice below appears.
                dNewTotal = Math.Round(dNewTotal, 2);
                if (checkBoxReturn.Checked)
                {
                    // A return's stored amounts are negative, so their sum is negative too.
                    // Negating it gives the unsigned total the box shows, so lines summing to
                    // -45.00 set the box to 45.00.
                    dNewTotal = -1 * dNewTotal;
                }
                // If any line's price or amount failed IsValidNumber, the text boxes keep their
                // old totals, even though other lines may already have been updated.
                if (!bUnknowValueError)
                {
                    //更新基本信息中的进货金额与已付金额
                    if (textBoxMoney.Text == textBoxPaiedMoney.Text)
                    {
                        // The paid box follows only when its text equalled the total text exactly.
                        // "100.00" against "100" counts as different, and the paid amount then
                        // stays.
                        textBoxPaiedMoney.Text = dNewTotal.ToString("0.00####");
                    }
                    // Writing the total fires textBoxMoney_TextChanged, which marks the header
                    // changed and refreshes the debt labels.
                    textBoxMoney.Text = dNewTotal.ToString("0.00####");
                    // For a return, dNewTotal is positive by now, like targetMoney, so both sides
                    // are unsigned totals.
                    if (dNewTotal != targetMoney)
                    {
                        ClassLibraryData.ClassStaticData.ShowMessage(this, "请注意：由于计算误差，您输入的总金额被调整为：" + dNewTotal.ToString("0.00####") + "元", "发生计算误差", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }
        private void FormInputStock_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling stops the default context-help cursor, and the help window opens instead.
            e.Cancel = true;
            var f = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim());
            f.ShowDialog();
        }
        
        /// <summary>
        /// Switches the same texts to the 到货 wording. The constructors call it with false, which
        /// gives the purchase wording.
        /// </summary>
        private void SetReceiveTips(bool State)
        {
            // The true branch turns the total red. Unlike SetReturnTips, it leaves the colour of
            // labelTitle as it was.
            if (State)
            {
                groupBoxBaseInfo.Text = "到货单基本信息";
                labelTitle.Text = "到货单";
                labelStockID.Text = "到货单编号";
                buttonNewStockID.Text = "自动生成一个到货单编号&A";
                labelStockDate.Text = "到货日期";
                labelMoneyAccount.Text = "货款支出账户";
                labelPayMoney.Text = "付款金额";
                textBoxMoney.ForeColor = Color.Red;
                groupBoxDetailInfo.Text = "到货单详细信息";
                buttonNewDetail.Text = "新增到货商品&N";
                buttonModifyDetail.Text = "修改到货商品&M";
                buttonDeleteDetail.Text = "删除到货商品&D";
                dataGridView.Columns[3].HeaderText = "到货单价";
                dataGridView.Columns[4].HeaderText = "到货数量";
                checkBoxKeepInfo.Text = "新增到货单时保留当前基本信息，以方便新增类似到货单&K";
                buttonSaveNew.Text = "保存并新增到货单&S";
                新增进货商品ToolStripMenuItem.Text = "新增到货商品";
                修改进货商品ToolStripMenuItem.Text = "修改到货商品";
                删除进货商品ToolStripMenuItem.Text = "删除到货商品";
            }
            else
            {
                groupBoxBaseInfo.Text = "进货单基本信息";
                labelTitle.Text = "进货单";
                labelTitle.ForeColor = Color.Black;
                labelStockID.Text = "进货单编号";
                buttonNewStockID.Text = "自动生成一个进货单编号&A";
                labelStockDate.Text = "进货日期";
                labelMoneyAccount.Text = "货款支出账户";
                labelPayMoney.Text = "付款金额";
                textBoxMoney.ForeColor = Color.Black;
                groupBoxDetailInfo.Text = "进货单详细信息";
                buttonNewDetail.Text = "新增进货商品&N";
                buttonModifyDetail.Text = "修改进货商品&M";
                buttonDeleteDetail.Text = "删除进货商品&D";
                // The constructors call this before Load removes any column, so indexes 3 and 4
                // are still price and quantity here.
                dataGridView.Columns[3].HeaderText = "进货单价";
                dataGridView.Columns[4].HeaderText = "进货数量";
                checkBoxKeepInfo.Text = "新增进货单时保留当前基本信息，以方便新增类似进货单&K";
                buttonSaveNew.Text = "保存并新增进货单&S";
                新增进货商品ToolStripMenuItem.Text = "新增进货商品";
                修改进货商品ToolStripMenuItem.Text = "修改进货商品";
                删除进货商品ToolStripMenuItem.Text = "删除进货商品";
            }
        }

        /// <summary>
        /// Opens the same help window as F1 and the title-bar help button, keyed by the window
        /// title.
        /// </summary>
        private void pictureBoxHelp_Click(object sender, EventArgs e)
        {
            var f = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim());
            f.ShowDialog();
        }

        /// <summary>
        /// In new mode, an emptied ID goes back to the placeholder so one is generated on save. Any
        /// other ID gets the "JH" prefix, or "JHTH" for a return, when it does not already start
        /// with it in any case. Example: "001" becomes "JH001", or "JHTH001" for a return. The
        /// 20-character limit in CheckData counts the prefix.
        /// </summary>
        private void textBoxStockID_Leave(object sender, EventArgs e)
        {
            // In new mode only, adds the order-type prefix to a typed ID, and puts the placeholder
            // back when the box is emptied.
            var stockId= textBoxStockID.Text.Trim();
            if (RunningMode == "新增"&& stockId != "自动生成进货单编号" && stockId != "自动生成退货单编号")
            {
                if (stockId == "")
                {
                    if (checkBoxReturn.Checked)
                        stockId = "自动生成退货单编号";
                    else
                        stockId = "自动生成进货单编号";
                    textBoxStockID.Text = stockId;
                    return;
                }
                string prefix = "JH";
                if (checkBoxReturn.Checked)
                    prefix = "JHTH";
                // The length test guards Substring. For a return, "JH001" begins "JH00", not
                // "JHTH", so it becomes "JHTHJH001". "jhth7" is kept as typed.
                if(stockId.Length<prefix.Length||stockId.Substring(0, prefix.Length).ToUpper()!=prefix)
                {
                    stockId = prefix + stockId;
                    textBoxStockID.Text = stockId;
                }
            }
        }
        /// <summary>
        /// Opens an existing order in this order: header, then lines, then the snapshot used on
        /// discard. Flags are reset after the controls are filled, because filling them fires the
        /// change handlers that set DataModified.
        /// </summary>
        private void SetModifyState()
        {
            // RunningMode is set before ShowStockBaseInfo, so handlers that read it during filling
            // already see edit mode.
            RunningMode = "修改";
            Text = RunningMode + labelTitle.Text;

            //显示进货单基本信息&进货单详细信息
            ShowStockBaseInfo();
            RefreshDetail();
            // The snapshot is taken only after RefreshDetail has reloaded the lines, so it matches
            // the database at opening.
            BackupStock();
            textBoxStockID.Enabled = false;
            buttonCheckStockIDDup.Enabled = false;
            buttonNewStockID.Enabled = false;
            buttonSaveNew.Enabled = false;
            // Both flags are reset after filling. Otherwise the change handlers fired by filling
            // would make an untouched order ask to discard on close.
            StockBaseInfoSaved = true;
            DataModified = false;
            // Keeping the header for another order applies only to save-and-new, which edit mode
            // disables.
            checkBoxKeepInfo.Enabled = false;
            //若为数据锁定状态且交易单据在锁定期前则禁用修改按钮,若员工无修改权限则禁用修改按钮
            if (Check需要关闭输入功能())
            {
                // In read-only mode Cancel reads as a close button. Do关闭所有输入功能 leaves it usable,
                // along with print and preview.
                this.buttonCancel.Text = "关闭&C";
                Do关闭所有输入功能();
            }
            else
            {
                dateTimePickerStockDate.Focus();
            }
        }
        /// <summary>
        /// Windows opened from FormStockIndent or FormAlmighty are never locked. Otherwise the form
        /// becomes read-only in two cases: data is locked and the order date is on or before the
        /// lock date, or the staff member lacks modify permission.
        /// </summary>
        private bool Check需要关闭输入功能()
        {
            //判断为关闭所有输入功能
            bool result = false;
            // Windows with autoBill set skip both the lock check and the permission check.
            if(autoBill==false)
            {
                // The picker already holds the stored order date, because SetModifyState calls
                // ShowStockBaseInfo before this check.
                if (ClassLibraryData.ClassStaticData.SystemParameter.dataLocked == true && dateTimePickerStockDate.Value <= ClassLibraryData.ClassStaticData.SystemParameter.dataLockedDate)//数据已锁定
                {
                    result = true;
                }
                else //由员工权限决定
                {
                    if (ClassLibraryData.ClassStaticData.currentStaffModifyPermission == false)
                    {
                        result = true;//定义权限为 “修改权限”
                    }
                }
            }
            return result;
        }

        #endregion
    }
}
