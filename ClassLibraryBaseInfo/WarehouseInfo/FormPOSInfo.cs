/*
 * Shows the POS terminal list in a read-only grid bound to a private copy of
 * ClassStaticData.POS.POSListDS, and offers add, modify, delete, sales-staff assignment and a
 * deleted-terminal view through buttons, a context menu and keys. The list is loaded on the first
 * Activated event, not in Load. The public AddDS, UpdateDS, DeleteDS, SelectRow and Do更新营业员信息
 * methods patch the local copy in place, so the grid changes without a full reload; the child
 * dialogs are constructed with this form. The current row's first-column value is mirrored to
 * ClassStaticData.ChoosedPOSID and, when RunningMode is "选择", Enter or double-click closes the
 * form instead of editing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryCommon;
using ClassLibraryHelp.Help;

namespace ClassLibraryBaseInfo.WarehouseInfo
{
    public class FormPOSInfo : WinFormsUI.Docking.DockContent
    {
        private System.ComponentModel.IContainer components = null;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem 新增ToolStripMenuItem;
        private ToolStripMenuItem 修改ToolStripMenuItem;
        private ToolStripMenuItem 删除ToolStripMenuItem;
        private DataGridView dataGridViewList;
        private Button buttonClose;
        private Button buttonDelete;
        private Button buttonModify;
        private Button buttonNew;
        private Button buttonHelp;
        private ToolStripMenuItem 查看已删除收款机ToolStripMenuItem;
        private ToolTip toolTip;
        private Button buttonSetSales;
        private DataGridViewTextBoxColumn POS机编号;
        private DataGridViewTextBoxColumn 仓库;
        private DataGridViewTextBoxColumn 资金账户;
        private DataGridViewTextBoxColumn 负责人;
        private DataGridViewTextBoxColumn 打印机型号;
        private DataGridViewTextBoxColumn 端口;
        private DataGridViewTextBoxColumn 营业员;
        private ToolStripMenuItem 设置营业员ToolStripMenuItem;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Several columns bind to data columns whose names differ from their own (营业员 binds to
        /// 营业员序列, 资金账户 to 对应资金账户, 端口 to 打印机端口). Grid lookups by column Name and DataRow writes by
        /// data column name must keep that mapping. The context menu order matters too:
        /// dataGridViewList_MouseDown shows or hides items 1 to 3 (修改, 删除, 设置营业员) by index.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPOSInfo));
            this.contextMenuStrip = new ContextMenuStrip();
            this.新增ToolStripMenuItem = new ToolStripMenuItem();
            this.修改ToolStripMenuItem = new ToolStripMenuItem();
            this.删除ToolStripMenuItem = new ToolStripMenuItem();
            this.查看已删除收款机ToolStripMenuItem = new ToolStripMenuItem();
            this.dataGridViewList = new DataGridView();
            this.buttonClose = new Button();
            this.buttonDelete = new Button();
            this.buttonModify = new Button();
            this.buttonNew = new Button();
            this.buttonHelp = new Button();
            this.toolTip = new ToolTip();
            this.buttonSetSales = new Button();
            this.POS机编号 = new DataGridViewTextBoxColumn();
            this.仓库 = new DataGridViewTextBoxColumn();
            this.资金账户 = new DataGridViewTextBoxColumn();
            this.负责人 = new DataGridViewTextBoxColumn();
            this.打印机型号 = new DataGridViewTextBoxColumn();
            this.端口 = new DataGridViewTextBoxColumn();
            this.营业员 = new DataGridViewTextBoxColumn();
            this.设置营业员ToolStripMenuItem = new ToolStripMenuItem();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.新增ToolStripMenuItem,
            this.修改ToolStripMenuItem,
            this.删除ToolStripMenuItem,
            this.设置营业员ToolStripMenuItem,
            this.查看已删除收款机ToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new Size(173, 114);
            // 
            // 新增ToolStripMenuItem
            // 
            this.新增ToolStripMenuItem.Name = "新增ToolStripMenuItem";
            this.新增ToolStripMenuItem.Size = new Size(172, 22);
            this.新增ToolStripMenuItem.Text = "新增";
            this.新增ToolStripMenuItem.Click += new EventHandler(this.新增ToolStripMenuItem_Click);
            // 
            // 修改ToolStripMenuItem
            // 
            this.修改ToolStripMenuItem.Name = "修改ToolStripMenuItem";
            this.修改ToolStripMenuItem.Size = new Size(172, 22);
            this.修改ToolStripMenuItem.Text = "修改";
            this.修改ToolStripMenuItem.Click += new EventHandler(this.修改ToolStripMenuItem_Click);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new Size(172, 22);
            this.删除ToolStripMenuItem.Text = "删除";
            this.删除ToolStripMenuItem.Click += new EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // 查看已删除收款机ToolStripMenuItem
            // 
            this.查看已删除收款机ToolStripMenuItem.Name = "查看已删除收款机ToolStripMenuItem";
            this.查看已删除收款机ToolStripMenuItem.Size = new Size(172, 22);
            this.查看已删除收款机ToolStripMenuItem.Text = "查看已删除收款机";
            this.查看已删除收款机ToolStripMenuItem.Click += new EventHandler(this.查看已删除收款机ToolStripMenuItem_Click);
            // 
            // dataGridViewList
            // 
            this.dataGridViewList.AllowUserToAddRows = false;
            this.dataGridViewList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(240, 240, 240);
            dataGridViewCellStyle1.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.dataGridViewList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewList.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.dataGridViewList.BackgroundColor = SystemColors.ControlLightLight;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dataGridViewList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewList.Columns.AddRange(new DataGridViewColumn[] {
            this.POS机编号,
            this.仓库,
            this.资金账户,
            this.负责人,
            this.打印机型号,
            this.端口,
            this.营业员});
            this.dataGridViewList.ContextMenuStrip = this.contextMenuStrip;
            this.dataGridViewList.Location = new Point(6, 41);
            this.dataGridViewList.MultiSelect = false;
            this.dataGridViewList.Name = "dataGridViewList";
            this.dataGridViewList.ReadOnly = true;
            this.dataGridViewList.RowTemplate.Height = 23;
            this.dataGridViewList.ScrollBars = ScrollBars.Vertical;
            this.dataGridViewList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewList.Size = new Size(768, 455);
            this.dataGridViewList.TabIndex = 60;
            this.dataGridViewList.Text = "dataGridView1";
            this.dataGridViewList.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewList_CellDoubleClick);
            this.dataGridViewList.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.dataGridViewList_ColumnWidthChanged);
            this.dataGridViewList.CurrentCellChanged += new EventHandler(this.dataGridViewList_CurrentCellChanged);
            this.dataGridViewList.Sorted += new EventHandler(this.dataGridViewList_Sorted);
            this.dataGridViewList.KeyDown += new KeyEventHandler(this.dataGridViewList_KeyDown);
            this.dataGridViewList.MouseDown += new MouseEventHandler(this.dataGridViewList_MouseDown);
            this.dataGridViewList.Resize += new EventHandler(this.dataGridViewList_Resize);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Location = new Point(686, 11);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(88, 23);
            this.buttonClose.TabIndex = 50;
            this.buttonClose.Text = "关闭&Q";
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonDelete.Location = new Point(182, 11);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new Size(88, 23);
            this.buttonDelete.TabIndex = 30;
            this.buttonDelete.Text = "删除&D";
            this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
            // 
            // buttonModify
            // 
            this.buttonModify.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonModify.Location = new Point(94, 11);
            this.buttonModify.Name = "buttonModify";
            this.buttonModify.Size = new Size(88, 23);
            this.buttonModify.TabIndex = 20;
            this.buttonModify.Text = "修改&M";
            this.buttonModify.Click += new EventHandler(this.buttonModify_Click);
            // 
            // buttonNew
            // 
            this.buttonNew.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonNew.Location = new Point(6, 11);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new Size(88, 23);
            this.buttonNew.TabIndex = 10;
            this.buttonNew.Text = "新增&N";
            this.buttonNew.Click += new EventHandler(this.buttonNew_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.buttonHelp.BackColor = SystemColors.Control;
            this.buttonHelp.Location = new Point(590, 11);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new Size(88, 23);
            this.buttonHelp.TabIndex = 40;
            this.buttonHelp.Text = "帮助&H";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new EventHandler(this.buttonHelp_Click);
            // 
            // buttonSetSales
            // 
            this.buttonSetSales.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonSetSales.Location = new Point(270, 11);
            this.buttonSetSales.Name = "buttonSetSales";
            this.buttonSetSales.Size = new Size(88, 23);
            this.buttonSetSales.TabIndex = 35;
            this.buttonSetSales.Text = "设置营业员&S";
            this.buttonSetSales.Click += new EventHandler(this.buttonSetSales_Click);
            // 
            // POS机编号
            // 
            this.POS机编号.DataPropertyName = "POS机编号";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.POS机编号.DefaultCellStyle = dataGridViewCellStyle3;
            this.POS机编号.HeaderText = "收款机编号";
            this.POS机编号.Name = "POS机编号";
            this.POS机编号.ReadOnly = true;
            // 
            // 仓库
            // 
            this.仓库.DataPropertyName = "仓库";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.仓库.DefaultCellStyle = dataGridViewCellStyle4;
            this.仓库.HeaderText = "店铺/所属仓库";
            this.仓库.Name = "仓库";
            this.仓库.ReadOnly = true;
            // 
            // 资金账户
            // 
            this.资金账户.DataPropertyName = "对应资金账户";
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.资金账户.DefaultCellStyle = dataGridViewCellStyle5;
            this.资金账户.HeaderText = "收入资金账户";
            this.资金账户.Name = "资金账户";
            this.资金账户.ReadOnly = true;
            // 
            // 负责人
            // 
            this.负责人.DataPropertyName = "负责人";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.负责人.DefaultCellStyle = dataGridViewCellStyle6;
            this.负责人.HeaderText = "负责人";
            this.负责人.Name = "负责人";
            this.负责人.ReadOnly = true;
            // 
            // 打印机型号
            // 
            this.打印机型号.DataPropertyName = "打印机型号";
            this.打印机型号.HeaderText = "打印机型号";
            this.打印机型号.Name = "打印机型号";
            this.打印机型号.ReadOnly = true;
            // 
            // 端口
            // 
            this.端口.DataPropertyName = "打印机端口";
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.端口.DefaultCellStyle = dataGridViewCellStyle7;
            this.端口.HeaderText = "端口";
            this.端口.Name = "端口";
            this.端口.ReadOnly = true;
            // 
            // 营业员
            // 
            this.营业员.DataPropertyName = "营业员序列";
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.营业员.DefaultCellStyle = dataGridViewCellStyle8;
            this.营业员.FillWeight = 200F;
            this.营业员.HeaderText = "营业员";
            this.营业员.Name = "营业员";
            this.营业员.ReadOnly = true;
            this.营业员.Width = 200;
            // 
            // 设置营业员ToolStripMenuItem
            // 
            this.设置营业员ToolStripMenuItem.Name = "设置营业员ToolStripMenuItem";
            this.设置营业员ToolStripMenuItem.Size = new Size(172, 22);
            this.设置营业员ToolStripMenuItem.Text = "设置营业员";
            this.设置营业员ToolStripMenuItem.Click += new EventHandler(this.设置营业员ToolStripMenuItem_Click);
            // 
            // FormPOSInfo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new Size(780, 506);
            this.Controls.Add(this.buttonSetSales);
            this.Controls.Add(this.dataGridViewList);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonModify);
            this.Controls.Add(this.buttonNew);
            this.Controls.Add(this.buttonHelp);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new Size(500, 200);
            this.Name = "FormPOSInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.TabText = "收款机基本信息管理";
            this.Text = "收款机基本信息管理";
            this.Activated += new EventHandler(this.FormPOSInfo_Activated);
            this.Load += new EventHandler(this.FormPOSInfo_Load);
            this.KeyDown += new KeyEventHandler(this.FormPOSInfo_KeyDown);
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Makes the data load run once, on the first activation rather than on every activation.
        /// </summary>
        private bool FirstActive = true;
        /// <summary>
        /// Local copy bound to the grid; RefreshPOSList replaces it, and the DS patch methods edit
        /// it row by row.
        /// </summary>
        private DataSet DS = new DataSet();
        /// <summary>
        /// First-column value of a row, remembered so SetListFoucs can reselect that row after a
        /// sort or reload.
        /// </summary>
        public string CurrentKeyValue = "";
        /// <summary>
        /// Only the value "选择" changes behaviour: Enter and double-click then close the form
        /// instead of opening the edit dialog.
        /// </summary>
        private string RunningMode = "";
        public FormPOSInfo(string Mode)
        {
            InitializeComponent();
            RunningMode = Mode;
        }

        private void FormPOSInfo_Load(object sender, EventArgs e)
        {
            this.KeyPreview = true;

            // Without modify permission, Modify and Delete stay off. EnableButtons re-enables them
            // later only when the permission holds, so this restriction survives the load cycle.
            if (!ClassStaticData.currentStaffModifyPermission)
            {
                buttonModify.Enabled = false;
                buttonDelete.Enabled = false;
                删除ToolStripMenuItem.Enabled = false;
                修改ToolStripMenuItem.Enabled = false;
            }

            this.Refresh();
            SetToolTips();
        }

        private void SetToolTips()
        {
            toolTip.SetToolTip(this.buttonClose, " Alt+Q ");
            toolTip.SetToolTip(this.buttonDelete, " Alt+D ");
            toolTip.SetToolTip(this.buttonHelp, " Alt+H ");
            toolTip.SetToolTip(this.buttonModify, " Alt+M ");
            toolTip.SetToolTip(this.buttonNew, " Alt+N ");
            toolTip.SetToolTip(this.buttonSetSales, " Alt+S ");
        }

        private void FormPOSInfo_Activated(object sender, EventArgs e)
        {
            // The load runs here rather than in Load so the form is already painted when the wait
            // message appears.
            if (FirstActive)
            {
                this.Refresh();
                FirstActive = false;

                // Buttons are disabled while loading so no action can start against a half-built
                // list.
                EnableButtons(false);
                ClassWaitMessage LoadMessage = new ClassWaitMessage("正在装载数据，请稍候......");
                LoadMessage.Show();
                RefreshPOSList();
                LoadMessage.Hide();
                EnableButtons(true);

                this.dataGridViewList.Focus();

                // Lets a caller set ClassStaticData.NextFunction to open the new-terminal dialog
                // right after the list appears.
                if (ClassStaticData.NextFunction.Equals(@"新增"))
                {
                    this.buttonNew_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// New, Close and Help follow State directly. Modify and Delete are switched off on false
        /// but switched on for true only with modify permission. The context menu items are not
        /// touched here.
        /// </summary>
        private void EnableButtons(bool State)
        {
            this.buttonNew.Enabled = State;
            if (!State)
            {
                this.buttonModify.Enabled = State;
                this.buttonDelete.Enabled = State;
            }
            else if (ClassStaticData.currentStaffModifyPermission)
            {
                this.buttonModify.Enabled = State;
                this.buttonDelete.Enabled = State;
            }
            this.buttonClose.Enabled = State;
            this.buttonHelp.Enabled = State;
        }

        /// <summary>
        /// On success the shared list is copied into DS and bound through its first table. On
        /// failure the grid keeps whatever DS held before, and the error text from Load is shown
        /// with a fixed code appended.
        /// </summary>
        public void RefreshPOSList()
        {
            string ErrorMessage = "";

            if (ClassStaticData.POS.Load(ref ErrorMessage))
            {
                // Stops the grid from adding a column for every data column, so only the designer
                // columns appear.
                dataGridViewList.AutoGenerateColumns = false;
                DS.Clear();
                // DataSet.Copy duplicates structure and data, so local edits and row removals do
                // not change ClassStaticData.POS.POSListDS.
                DS = ClassStaticData.POS.POSListDS.Copy();
                dataGridViewList.DataSource = DS;
                dataGridViewList.DataMember = DS.Tables[0].TableName;
            }
            else
            {
                ErrorMessage += "错误代码：0504061035。装载收款机基本信息列表失败。\n";
                ClassStaticData.ShowMessage(this, ErrorMessage, "装载收款机基本信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void buttonModify_Click(object sender, EventArgs e)
        {
            if (this.dataGridViewList.CurrentRow != null)
            {
                // The id is taken from column 0 of the current row and trimmed before it is handed
                // to the edit dialog.
                string POSid = this.dataGridViewList[0, this.dataGridViewList.CurrentCellAddress.Y].Value as string;
                POSid = POSid.Trim();

                FormInputPOSInfo childForm = new FormInputPOSInfo(this, POSid);
                childForm.ShowDialog(this);
                this.dataGridViewList.Focus();
            }
            else
            {
                ClassStaticData.ShowMessage(this, "请先选择需要修改的收款机。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            // An empty id opens the same dialog used for modify, but for a new terminal.
            FormInputPOSInfo childForm = new FormInputPOSInfo(this, "");
            childForm.ShowDialog(this);
            this.dataGridViewList.Focus();
        }

        /// <summary>
        /// Matching ignores case and surrounding spaces, so "pos01 " selects the row showing
        /// "POS01". Only the first match is selected; with no match the selection is unchanged.
        /// </summary>
        public void SelectRow(string POSID)
        {
            for (int CurrentRow = 0; CurrentRow < dataGridViewList.RowCount; CurrentRow++)
            {
                if (POSID.Trim().ToUpper() == this.dataGridViewList[0, CurrentRow].Value.ToString().Trim().ToUpper())
                {
                    dataGridViewList.CurrentCell = dataGridViewList[0, CurrentRow];
                    break;
                }
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (this.dataGridViewList.CurrentRow != null)
            {
                string POSid = this.dataGridViewList[0, this.dataGridViewList.CurrentCellAddress.Y].Value as string;
                POSid = POSid.Trim();

                // The cash account name is the id followed by a fixed suffix, e.g. "P01" gives
                // "P01POS现金营业款". It is used only in the confirmation text.
                string CashName = POSid + "POS现金营业款";

                //删除收款机基本信息本身意味着将可能关联删除相关的现金账户，如存在未能结账的现金而概念删除，将导致巡展现金遗留的情况不可解决。所以这里将收款机基本信息的删除界面做成替代账户删除界面的功能。
                if (ClassStaticData.ShowMessage(this, "删除收款机基本信息时，该收款机使用的现金管理账户（" + CashName + "）会同时删除。\n\n" + "是否删除收款机编号为 “" + POSid + "” 的收款机基本信息？", "请确认删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ClassWaitMessage DeletMessage = new ClassWaitMessage("正在删除数据，请稍候......");
                    DeletMessage.Show();
                    DeletePOSInfo(POSid);
                    DeletMessage.Hide();
                    this.dataGridViewList.Focus();
                }
            }
            else
            {
                ClassStaticData.ShowMessage(this, "请先选择需要删除的收款机。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// A false result from CanDelete is read two ways. With ErrorMessage still empty it is
        /// taken to mean the terminal's cash account balance is not zero. With text in ErrorMessage
        /// it is shown as a failure of the check itself. Only after a successful Delete is the row
        /// removed from DS.
        /// </summary>
        private void DeletePOSInfo(String POSID)
        {
            string ErrorMessage = "";
            if (ClassStaticData.POS.CanDelete(POSID, ref ErrorMessage))
            {
                if (ClassStaticData.POS.Delete(POSID, ref ErrorMessage))
                {
                    DeleteDS(POSID);
                    // Removing the row moves the current cell, so the row now under it is
                    // highlighted again so a selection stays visible.
                    int CurrentRow = this.dataGridViewList.CurrentCellAddress.Y;
                    if (CurrentRow >= 0)
                    {
                        this.dataGridViewList.Rows[CurrentRow].Selected = true;
                    }
                }
                else
                {
                    ErrorMessage += "错误代码：0504061436。删除收款机基本信息失败。\n";
                    ClassStaticData.ShowMessage(this, ErrorMessage, "删除收款机基本信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                if (ErrorMessage == "")
                {
                    string CashName = POSID + "POS现金营业款";

                    ClassStaticData.ShowMessage(this, "该收款机的现金管理账户（" + CashName + "）余额不为零，不能删除该收款机的相关信息。\n\n" + "如果您想要删除该收款机，你需要使用POS端的“结营业款”功能将该收款机现金账户中的余额结转至其他资金账户。或使用管理端的“转账”功能将该收款机现金账户中的余额转账至其他资金账户。\n\n该收款机的现金管理账户余额为零后，才能删除该收款机基本信息。", "删除收款机基本信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    ClassStaticData.ShowMessage(this, "检查是否可以删除收款机基本信息时发生错误，请参考以下错误信息：\n\n" + ErrorMessage, "删除收款机基本信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// A right-click on a row shows the row-only menu items and moves the current cell there,
        /// unless that row is already selected. A right-click on an empty area hides them, leaving
        /// only 新增 and 查看已删除收款机. A left-click on a column header records the current key before
        /// sorting, so dataGridViewList_Sorted can restore it.
        /// </summary>
        private void dataGridViewList_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo MyHitTestInfo = dataGridViewList.HitTest(e.X, e.Y);
                if (MyHitTestInfo.RowIndex >= 0)
                {
                    contextMenuStrip.Items[1].Visible = true;
                    contextMenuStrip.Items[2].Visible = true;
                    contextMenuStrip.Items[3].Visible = true;
                    if (!dataGridViewList.Rows[MyHitTestInfo.RowIndex].Selected)
                    {
                        dataGridViewList.CurrentCell = dataGridViewList[0, MyHitTestInfo.RowIndex];
                    }
                }
                else
                {
                    contextMenuStrip.Items[1].Visible = false;
                    contextMenuStrip.Items[2].Visible = false;
                    contextMenuStrip.Items[3].Visible = false;
                    return;
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                DataGridView.HitTestInfo MyHitTestInfo = dataGridViewList.HitTest(e.X, e.Y);
                if (MyHitTestInfo.Type == DataGridViewHitTestType.ColumnHeader && dataGridViewList.CurrentCell != null)
                {
                    CurrentKeyValue = dataGridViewList[0, this.dataGridViewList.CurrentCellAddress.Y].Value as string;
                }
            }
        }

        private void 新增ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.buttonNew_Click(sender, e);
        }

        private void 修改ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.buttonModify_Click(sender, e);
        }

        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.buttonDelete_Click(sender, e);
        }

        private void dataGridViewList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row, so double-clicking a header does nothing.
            if (e.RowIndex >= 0)
            {
                if (RunningMode == @"选择")
                {
                    buttonClose_Click(sender, e);
                }
                else
                {
                    if (buttonModify.Enabled) buttonModify_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// KeyPreview lets the form see these keys before the grid does. Insert always opens a new
        /// entry, Delete is honoured only while the Delete button is enabled, and F1 opens help for
        /// this form's title.
        /// </summary>
        private void FormPOSInfo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Insert)
            {
                this.buttonNew_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Delete)
            {
                if (buttonDelete.Enabled) this.buttonDelete_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F1)
            {
                e.Handled = true;
                FormHelp Help = new FormHelp(this.Text.Trim());
                Help.ShowDialog();
            }
        }

        /// <summary>
        /// Looks up the row in the shared list with a filter built from the id, e.g.
        /// "POS机编号='P01'", and imports the first hit into DS. If there is no hit, nothing is added.
        /// </summary>
        public void AddDS(string POSID)
        {
            string strSearch = "POS机编号='" + POSID + "'";
            DataRow[] DRs;
            DRs = ClassStaticData.POS.POSListDS.Tables[0].Select(strSearch);
            if (DRs.Length > 0)
            {
                DataRow NewDR = DRs[0];
                DS.Tables[0].ImportRow(NewDR);
            }
        }

        /// <summary>
        /// The row is found by the old id, ignoring case and spaces, and the new id is written into
        /// it, so a renamed terminal keeps its row. Only the first matching row is changed.
        /// </summary>
        public void UpdateDS(string OldPOSID, string POSID, string Warehouse, string Staff, string printer, string printerPort, string Memo)
        {
            for (int k = 0; k < DS.Tables[0].Rows.Count; k++)
            {
                if (DS.Tables[0].Rows[k]["POS机编号"].ToString().Trim().ToUpper() == OldPOSID.Trim().ToUpper())
                {
                    DS.Tables[0].Rows[k]["POS机编号"] = POSID;
                    DS.Tables[0].Rows[k]["仓库"] = Warehouse;
                    DS.Tables[0].Rows[k]["负责人"] = Staff;
                    DS.Tables[0].Rows[k]["打印机型号"] = printer;
                    DS.Tables[0].Rows[k]["打印机端口"] = printerPort;
                    DS.Tables[0].Rows[k]["说明"] = Memo;
                    break;
                }
            }
        }
        /// <summary>
        /// Uses the same trimmed, case-insensitive match as UpdateDS and removes only the first
        /// matching row.
        /// </summary>
        public void DeleteDS(string POSID)
        {
            for (int k = 0; k < DS.Tables[0].Rows.Count; k++)
            {
                if (DS.Tables[0].Rows[k]["POS机编号"].ToString().Trim().ToUpper() == POSID.Trim().ToUpper())
                {
                    DS.Tables[0].Rows.RemoveAt(k);
                    break;
                }
            }
        }

        /// <summary>
        /// Set while ResizeDataGridView runs, so column-width changes made during a resize do not
        /// start another resize.
        /// </summary>
        private bool Layoutting = false;

        private void dataGridViewList_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (!Layoutting)
            {
                Layoutting = true;
                ClassInterface.ResizeDataGridView(ref dataGridViewList);
                Layoutting = false;
            }
        }

        /// <summary>
        /// Unlike SelectRow, this compares the untrimmed value exactly and is case-sensitive. With
        /// no match the selection is left as it is.
        /// </summary>
        private void SetListFoucs()
        {
            for (int i = 0; i < dataGridViewList.RowCount; i++)
            {
                if (dataGridViewList[0, i].Value.ToString() == CurrentKeyValue)
                {
                    dataGridViewList.CurrentCell = dataGridViewList[0, i];
                    break;
                }
            }
        }
        private void dataGridViewList_Sorted(object sender, EventArgs e)
        {
            SetListFoucs();
        }

        private void 查看已删除收款机ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ViewDeletedPOSInfo();
        }

        /// <summary>
        /// The current id is remembered, or the first row's id if there is no current cell, or ""
        /// on an empty grid. After the dialog closes, the whole list is reloaded rather than
        /// patched, and the remembered row is reselected.
        /// </summary>
        private void ViewDeletedPOSInfo()
        {
            int CurrentRow = dataGridViewList.CurrentCellAddress.Y;
            if (CurrentRow >= 0)
            {
                CurrentKeyValue = dataGridViewList[0, CurrentRow].Value.ToString();
            }
            else if (dataGridViewList.RowCount > 0)
            {
                CurrentKeyValue = dataGridViewList[0, 0].Value.ToString();
            }
            else
            {
                CurrentKeyValue = "";
            }

            FormActivePOSID childForm = new FormActivePOSID(this);
            childForm.ShowDialog(this);

            RefreshPOSList();
            if (CurrentKeyValue != "")
            {
                SetListFoucs();
            }
            this.dataGridViewList.Focus();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            FormHelp Help = new FormHelp(this.Text.Trim());
            Help.ShowDialog();
        }

        /// <summary>
        /// Keeps ClassStaticData.ChoosedPOSID equal to the trimmed id of the current row. The value
        /// stays there after the form closes, which is what "选择" mode relies on when Enter or
        /// double-click closes the form.
        /// </summary>
        private void dataGridViewList_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dataGridViewList.CurrentCell != null)
            {
                if (dataGridViewList[0, dataGridViewList.CurrentCellAddress.Y].Value != null)
                {
                    ClassStaticData.ChoosedPOSID = dataGridViewList[0, dataGridViewList.CurrentCellAddress.Y].Value.ToString().Trim();
                }
            }
        }

        private void dataGridViewList_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return))
            {
                // Marking Enter handled stops the grid from moving down a row before the close or
                // edit action runs.
                e.Handled = true;
                if (RunningMode == @"选择")
                {
                    buttonClose_Click(sender, e);
                }
                else
                {
                    if (buttonModify.Enabled) buttonModify_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// The flag is raised so that width changes caused by this resize are ignored by
        /// dataGridViewList_ColumnWidthChanged.
        /// </summary>
        private void dataGridViewList_Resize(object sender, EventArgs e)
        {
            this.Layoutting = true;
            ClassInterface.ResizeDataGridView(ref dataGridViewList);
            this.Layoutting = false;
        }

        private void buttonSetSales_Click(object sender, EventArgs e)
        {
            Do设置营业员();
        }

        /// <summary>
        /// Reads by column Name, so "营业员" returns the 营业员序列 value. A null staff cell is passed as
        /// "". Nothing happens when there is no current row or the id cell is null.
        /// </summary>
        private void Do设置营业员()
        {
            int CurrentRow = dataGridViewList.CurrentCellAddress.Y;
            if (CurrentRow >= 0 && dataGridViewList["POS机编号", CurrentRow].Value != null)
            {
                string POSID = dataGridViewList["POS机编号", CurrentRow].Value.ToString();
                string Salers = "";
                if (dataGridViewList["营业员", CurrentRow].Value != null)
                {
                    Salers = dataGridViewList["营业员", CurrentRow].Value.ToString();
                }

                FormSetPOSSales childForm = new FormSetPOSSales(this, POSID, Salers);
                childForm.ShowDialog();
            }
        }

        /// <summary>
        /// UpdateSalers saves the change first. Only on success is the local row patched and
        /// reselected. On failure it returns false with errorMessage filled by that call, and the
        /// grid is left unchanged.
        /// </summary>
        public bool Do更新营业员信息(string POSID, string salerString, ref string errorMessage)
        {
            bool successful = false;
            if (ClassStaticData.POS.UpdateSalers(POSID, salerString, ref errorMessage))
            {
                UpdateDS(POSID, salerString);
                this.SelectRow(POSID);
                successful = true;
            }
            return successful;
        }

        /// <summary>
        /// This overload changes only 营业员序列 on the first row whose id matches, ignoring case and
        /// surrounding spaces.
        /// </summary>
        public void UpdateDS(string POSID, string salerString)
        {
            for (int k = 0; k < DS.Tables[0].Rows.Count; k++)
            {
                if (DS.Tables[0].Rows[k]["POS机编号"].ToString().Trim().ToUpper() == POSID.Trim().ToUpper())
                {
                    DS.Tables[0].Rows[k]["营业员序列"] = salerString;
                    break;
                }
            }
        }

        private void 设置营业员ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Do设置营业员();
        }
    }
}
