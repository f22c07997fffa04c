/*
 * A dockable window that shows the shared warehouse list filtered to one type and lets the user
 * add, re-describe, soft-delete or pick an entry. Each change goes through
 * ClassStaticData.Warehouse. RefreshList then reloads and rebinds the grid, and SelectRow moves
 * the current row back to the affected name. The two text boxes follow the current row through
 * CurrentCellChanged, so New starts from whatever name is showing or typed. The first load waits
 * for the first activation.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryCommon;

namespace ClassLibraryBaseInfo.WarehouseInfo
{
    /// <summary>
    /// 店铺/仓库基本信息。mode 为 "店铺" 或 "仓库"，Tag 为 mode + "模式"（主窗体按 Name 和 Tag 查找已打开的窗口）；
    /// runningMode 为 "管理" 或 "选择"（选中的名称写入 ClassStaticData.ChoosedWarehouseName）。
    /// 删除只是标记为已删除：再新增同名的店铺/仓库时询问是否恢复，单据中也可以恢复（ClassWarehouse.ActiveWarehouse）。
    /// </summary>
    public class FormWarehouseInfo : WinFormsUI.Docking.DockContent
    {
        private string Mode = "";
        private string RunningMode = "";
        /// <summary>
        /// Cleared on the first Activated event so the list loads once; later activations don't
        /// reload it.
        /// </summary>
        private bool FirstActive = true;

        private DataGridView dataGridViewList;
        /// <summary>
        /// The column is named 仓库名称 in both modes, because CurrentName and SelectRow find cells by
        /// that name. Only the header text changes with Mode.
        /// </summary>
        private DataGridViewTextBoxColumn 仓库名称;
        private DataGridViewTextBoxColumn 说明;
        private Label labelName;
        private TextBox textBoxName;
        private Label labelMemo;
        private TextBox textBoxMemo;
        private Button buttonNew;
        private Button buttonModify;
        private Button buttonDelete;
        private Button buttonChoose;
        private Button buttonClose;

        public FormWarehouseInfo(string mode, string runningMode)
        {
            this.Mode = mode;
            this.RunningMode = runningMode;
            InitializeComponent();
            this.Name = "FormWarehouseInfo";
            this.Tag = mode + "模式";
            this.Text = mode + "基本信息";
        }

        /// <summary>
        /// Runs after Mode and RunningMode are set, since the column header, the label text and the
        /// Choose button's visibility depend on them.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridViewList = new DataGridView();
            this.仓库名称 = ClassInterface.NewColumn("仓库名称", Mode + "名称", 200);
            this.说明 = ClassInterface.NewColumn("说明", "说明");
            this.labelName = new Label();
            this.textBoxName = new TextBox();
            this.labelMemo = new Label();
            this.textBoxMemo = new TextBox();
            this.buttonNew = new Button();
            this.buttonModify = new Button();
            this.buttonDelete = new Button();
            this.buttonChoose = new Button();
            this.buttonClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).BeginInit();
            this.SuspendLayout();

            this.说明.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            this.dataGridViewList.AllowUserToAddRows = false;
            this.dataGridViewList.AllowUserToDeleteRows = false;
            this.dataGridViewList.AutoGenerateColumns = false;
            this.dataGridViewList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewList.BackgroundColor = SystemColors.ControlLightLight;
            this.dataGridViewList.Columns.AddRange(new DataGridViewColumn[] { this.仓库名称, this.说明 });
            this.dataGridViewList.Location = new Point(6, 41);
            this.dataGridViewList.MultiSelect = false;
            this.dataGridViewList.Name = "dataGridViewList";
            this.dataGridViewList.ReadOnly = true;
            this.dataGridViewList.RowHeadersVisible = false;
            this.dataGridViewList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewList.Size = new Size(588, 300);
            this.dataGridViewList.TabIndex = 60;
            this.dataGridViewList.CurrentCellChanged += new EventHandler(this.dataGridViewList_CurrentCellChanged);
            this.dataGridViewList.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewList_CellDoubleClick);

            this.labelName.AutoSize = true;
            this.labelName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelName.Location = new Point(6, 355);
            this.labelName.Text = Mode + "名称：";
            this.textBoxName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.textBoxName.Location = new Point(80, 351);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new Size(160, 21);
            this.textBoxName.TabIndex = 1;
            this.labelMemo.AutoSize = true;
            this.labelMemo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelMemo.Location = new Point(250, 355);
            this.labelMemo.Text = "说明：";
            this.textBoxMemo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxMemo.Location = new Point(295, 351);
            this.textBoxMemo.Name = "textBoxMemo";
            this.textBoxMemo.Size = new Size(299, 21);
            this.textBoxMemo.TabIndex = 2;

            ClassInterface.SetButton(this.buttonNew, "buttonNew", "新增&N", 6, 10);
            ClassInterface.SetButton(this.buttonModify, "buttonModify", "修改&M", 94, 20);
            ClassInterface.SetButton(this.buttonDelete, "buttonDelete", "删除&D", 182, 30);
            ClassInterface.SetButton(this.buttonChoose, "buttonChoose", "选择&S", 270, 40);
            ClassInterface.SetButton(this.buttonClose, "buttonClose", "关闭&Q", 506, 50);
            this.buttonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonChoose.Visible = RunningMode == "选择";
            this.buttonNew.Click += new EventHandler(this.buttonNew_Click);
            this.buttonModify.Click += new EventHandler(this.buttonModify_Click);
            this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
            this.buttonChoose.Click += new EventHandler(this.buttonChoose_Click);
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);

            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(600, 380);
            this.Controls.AddRange(new Control[] { this.dataGridViewList, this.labelName, this.textBoxName, this.labelMemo, this.textBoxMemo,
                this.buttonNew, this.buttonModify, this.buttonDelete, this.buttonChoose, this.buttonClose });
            this.MinimumSize = new Size(500, 200);
            this.ShowInTaskbar = false;
            this.Activated += new EventHandler(this.FormWarehouseInfo_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FormWarehouseInfo_Activated(object sender, EventArgs e)
        {
            // Activated fires every time the window gains focus; the flag limits the reload to the
            // first time.
            if (FirstActive)
            {
                FirstActive = false;
                RefreshList();
            }
        }

        /// <summary>
        /// 只列出本模式（店铺或仓库）未删除的行。
        /// </summary>
        private void RefreshList()
        {
            string ErrorMessage = "";
            if (ClassStaticData.Warehouse.Load(ref ErrorMessage))
            {
                // A fresh DataView over the shared table, so the filter changes neither the table
                // nor other views of it. With Mode "店铺" the filter reads 类型 = '店铺'.
                DataView view = new DataView(ClassStaticData.Warehouse.WarehouseListDS.Tables[0]);
                view.RowFilter = "类型 = '" + Mode + "'";
                // Rebinding replaces the grid rows, so callers that need a particular row call
                // SelectRow afterwards.
                dataGridViewList.DataSource = view;
            }
            else
            {
                ErrorMessage += "装载" + Mode + "信息列表失败。\n";
                ClassStaticData.ShowMessage(this, ErrorMessage, "装载" + Mode + "信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private string CurrentName()
        {
            // Returns an empty string when the grid has no current row, which the button handlers
            // treat as nothing selected.
            return ClassInterface.CurrentValue(dataGridViewList, "仓库名称");
        }

        private void SelectRow(string WarehouseName)
        {
            ClassInterface.SelectRow(dataGridViewList, "仓库名称", WarehouseName);
        }

        private void dataGridViewList_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dataGridViewList.CurrentRow != null)
            {
                // Cells 0 and 1 are the name and memo, in the column order added in
                // InitializeComponent.
                textBoxName.Text = dataGridViewList.CurrentRow.Cells[0].Value.ToString();
                textBoxMemo.Text = dataGridViewList.CurrentRow.Cells[1].Value.ToString();
            }
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            // Only the name is trimmed; the memo is stored and length-checked as typed.
            string WarehouseName = textBoxName.Text.Trim();
            string ErrorMessage = "";
            if (WarehouseName == "")
            {
                ClassStaticData.ShowMessage(this, "“" + Mode + "名称”不能为空。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBoxName.Focus();
                return;
            }
            // || stops at the first failure, so a name that is too long hides any memo-length
            // message.
            if (!ClassData.CheckStringLength(WarehouseName, 20, Mode + "名称", ref ErrorMessage) || !ClassData.CheckStringLength(textBoxMemo.Text, 200, "说明", ref ErrorMessage))
            {
                ClassStaticData.ShowMessage(this, ErrorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // An empty State means the name is unused, and "已删除" means it is soft-deleted. Any
            // other value is a live record, which blocks the add.
            string State = ClassStaticData.Warehouse.WarehouseNameState(WarehouseName, ref ErrorMessage);
            bool Saved = false;
            // Tested first, so a failed lookup skips every branch and ends in the save-failed
            // message carrying the lookup's error text.
            if (ErrorMessage != "")
            {
                Saved = false;
            }
            else if (State == "")
            {
                Saved = ClassStaticData.Warehouse.Add(WarehouseName, Mode, textBoxMemo.Text, ref ErrorMessage);
            }
            else if (State == "已删除")
            {
                if (ClassStaticData.ShowMessage(this, "“" + WarehouseName + "” 已经被删除，是否恢复 “" + WarehouseName + "” 的基本信息？", "请确认是否恢复已删除数据", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                // Restoring passes only the name, so the memo just typed and the current Mode are
                // not applied to the revived record.
                Saved = ClassStaticData.Warehouse.ActiveWarehouse(WarehouseName, ref ErrorMessage);
            }
            else
            {
                ClassStaticData.ShowMessage(this, "“" + WarehouseName + "” 已经存在（" + State + "），请输入其它名称。", "名称重复", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (Saved)
            {
                RefreshList();
                SelectRow(WarehouseName);
            }
            else
            {
                ClassStaticData.ShowMessage(this, ErrorMessage + "保存" + Mode + "基本信息失败。", "保存失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void buttonModify_Click(object sender, EventArgs e)
        {
            // The name comes from the selected row, not the text box, so only the memo of the
            // selected entry changes.
            string WarehouseName = CurrentName();
            string ErrorMessage = "";
            if (WarehouseName == "")
            {
                ClassStaticData.ShowMessage(this, "请先选择需要修改的" + Mode + "。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!ClassData.CheckStringLength(textBoxMemo.Text, 200, "说明", ref ErrorMessage))
            {
                ClassStaticData.ShowMessage(this, ErrorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // 名称被单据引用，不能修改，只修改说明
            if (ClassStaticData.Warehouse.Update(WarehouseName, textBoxMemo.Text, ref ErrorMessage))
            {
                RefreshList();
                SelectRow(WarehouseName);
            }
            else
            {
                ClassStaticData.ShowMessage(this, ErrorMessage + "修改" + Mode + "基本信息失败。", "保存失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // Deletes the selected row, not the name typed in the box. No SelectRow follows, so
            // the current row is wherever the rebind leaves it.
            string WarehouseName = CurrentName();
            string ErrorMessage = "";
            if (WarehouseName == "")
            {
                ClassStaticData.ShowMessage(this, "请先选择需要删除的" + Mode + "。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (ClassStaticData.ShowMessage(this, "是否删除" + Mode + " “" + WarehouseName + "” 的基本信息？", "请确认删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (ClassStaticData.Warehouse.Delete(WarehouseName, ref ErrorMessage))
                {
                    RefreshList();
                }
                else
                {
                    ClassStaticData.ShowMessage(this, ErrorMessage + "删除" + Mode + "基本信息失败。", "删除失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void buttonChoose_Click(object sender, EventArgs e)
        {
            string WarehouseName = CurrentName();
            if (WarehouseName == "")
            {
                ClassStaticData.ShowMessage(this, "请先选择" + Mode + "。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The pick is handed over through a shared static field that keeps its value after
            // this window closes.
            ClassStaticData.ChoosedWarehouseName = WarehouseName;
            this.Close();
        }

        private void dataGridViewList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row; double-clicks there, or in 管理 mode, do nothing.
            if (e.RowIndex >= 0 && RunningMode == "选择")
            {
                buttonChoose_Click(sender, e);
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
