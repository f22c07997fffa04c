/*
 * Edits one stock-transfer order: a header in the form's fields and an item list shown in the
 * grid. OperatingRedeployID and OperatingRedeployRow locate the order in ClassStaticData.Redeploy,
 * whose RedeployDetail entry at that row holds the items; baseInfoSaved says the header already
 * exists there. Items are added and changed in FormInputRedeployDetail dialogs, which call AddDS
 * or UpdateDS and write textBoxMoney; deletion happens here. Saving validates with CheckData, adds
 * the header if it is new, then updates it with the detail's total.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryData;
using ClassLibraryUserInfo;

namespace ClassLibraryMerchandiseOperation.Redeploy
{
    /// <summary>
    /// 输入或修改一张调拨单：表头（编号、日期、调出和调入的店铺/仓库、经手人、备注）和商品列表，
    /// 商品由 FormInputRedeployDetail 逐条输入。新增第一条商品之前先保存表头。
    /// </summary>
    public class FormInputRedeploy : Form
    {
        /// <summary>
        /// 调拨单总金额，FormInputRedeployDetail 保存商品后直接写入。
        /// </summary>
        public TextBox textBoxMoney;

        /// <summary>
        /// Set by header edits and by item deletion, but not while Loading is true. Cleared after
        /// Load and after a successful SaveRedeploy. While it is true, closing asks whether to
        /// save.
        /// </summary>
        public bool DataModified = false;

        /// <summary>
        /// 在无查看成本权限的情况下保存的调拨总金额。
        /// </summary>
        public decimal protectedTotalMoney = 0;

        private FormRedeploy parentWindow;
        /// <summary>
        /// Empty while the order is new; SaveRedeploy sets it once the header has been added.
        /// </summary>
        private string OperatingRedeployID = "";
        /// <summary>
        /// Row of the order in RedeployListDS and index into RedeployDetail. It stays -1 until the
        /// order is found or added, so item operations need a saved header.
        /// </summary>
        private int OperatingRedeployRow = -1;
        /// <summary>
        /// Once true, the ID box is locked and later saves only update the header instead of adding
        /// it.
        /// </summary>
        private bool baseInfoSaved = false;
        private DataSet DS = new DataSet();
        /// <summary>
        /// True while code fills the fields, so BaseInfo_Changed does not mark the data as
        /// modified.
        /// </summary>
        private bool Loading = false;

        private TextBox textBoxRedeployID;
        private DateTimePicker dateTimePickerRedeployDate;
        private ComboBox comboBoxFromWarehouse;
        private ComboBox comboBoxToWarehouse;
        private ComboBox comboBoxStaff;
        private TextBox textBoxMemo;
        private DataGridView dataGridView;
        private Button buttonNewDetail;
        private Button buttonModifyDetail;
        private Button buttonDeleteDetail;
        private Button buttonSave;
        private Button buttonCancel;

        /// <summary>
        /// An empty RedeployID opens a new order; otherwise the order with that ID is loaded.
        /// </summary>
        public FormInputRedeploy(FormRedeploy parentWindowHandle, string RedeployID)
        {
            parentWindow = parentWindowHandle;
            OperatingRedeployID = RedeployID;
            InitializeComponent();
        }

        /// <summary>
        /// Places the six header inputs in a two-column grid: column i % 2, row i / 2. For example,
        /// i = 3 (the destination) lands in column 1, row 1, with its label at (342, 45) and its
        /// input at (445, 42). Grid columns bind to the detail table by name; 单内序号 is headed 序号,
        /// and the name column gets three times the fill weight of the others.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxMoney = new TextBox();
            this.textBoxRedeployID = new TextBox();
            this.dateTimePickerRedeployDate = new DateTimePicker();
            this.comboBoxFromWarehouse = new ComboBox();
            this.comboBoxToWarehouse = new ComboBox();
            this.comboBoxStaff = new ComboBox();
            this.textBoxMemo = new TextBox();
            this.dataGridView = new DataGridView();
            this.buttonNewDetail = new Button();
            this.buttonModifyDetail = new Button();
            this.buttonDeleteDetail = new Button();
            this.buttonSave = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();

            string[] LabelTexts = { "调拨单编号：", "调拨日期：", "调出店铺/仓库：", "调入店铺/仓库：", "经手人：", "总金额：" };
            Control[] Inputs = { textBoxRedeployID, dateTimePickerRedeployDate, comboBoxFromWarehouse, comboBoxToWarehouse, comboBoxStaff, textBoxMoney };
            string[] InputNames = { "textBoxRedeployID", "dateTimePickerRedeployDate", "comboBoxFromWarehouse", "comboBoxToWarehouse", "comboBoxStaff", "textBoxMoney" };
            for (int i = 0; i < Inputs.Length; i++)
            {
                Label aLabel = new Label();
                aLabel.AutoSize = true;
                aLabel.Location = new Point(12 + (i % 2) * 330, 15 + (i / 2) * 30);
                aLabel.Text = LabelTexts[i];
                Inputs[i].Location = new Point(115 + (i % 2) * 330, 12 + (i / 2) * 30);
                Inputs[i].Name = InputNames[i];
                Inputs[i].Size = new Size(200, 21);
                this.Controls.Add(aLabel);
                this.Controls.Add(Inputs[i]);
            }
            this.dateTimePickerRedeployDate.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerRedeployDate.CustomFormat = "yyyy-MM-dd HH:mm";
            this.comboBoxFromWarehouse.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxToWarehouse.DropDownStyle = ComboBoxStyle.DropDownList;
            this.textBoxMoney.ReadOnly = true;
            this.textBoxMoney.TabStop = false;
            Label labelMemo = new Label();
            labelMemo.AutoSize = true;
            labelMemo.Location = new Point(12, 105);
            labelMemo.Text = "备注：";
            this.textBoxMemo.Location = new Point(115, 102);
            this.textBoxMemo.Name = "textBoxMemo";
            this.textBoxMemo.Size = new Size(530, 21);
            this.Controls.Add(labelMemo);
            this.Controls.Add(this.textBoxMemo);
            this.textBoxRedeployID.TextChanged += new EventHandler(this.BaseInfo_Changed);
            this.dateTimePickerRedeployDate.ValueChanged += new EventHandler(this.BaseInfo_Changed);
            this.comboBoxFromWarehouse.SelectedIndexChanged += new EventHandler(this.BaseInfo_Changed);
            this.comboBoxToWarehouse.SelectedIndexChanged += new EventHandler(this.BaseInfo_Changed);
            this.comboBoxStaff.TextChanged += new EventHandler(this.BaseInfo_Changed);
            this.textBoxMemo.TextChanged += new EventHandler(this.BaseInfo_Changed);

            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AutoGenerateColumns = false;
            this.dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView.Location = new Point(12, 135);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new Size(633, 250);
            string[] Columns = { "单内序号", "商品名称", "计量单位", "调拨单价", "调拨数量", "调拨金额" };
            foreach (string Column in Columns)
            {
                DataGridViewTextBoxColumn GridColumn = new DataGridViewTextBoxColumn();
                GridColumn.DataPropertyName = Column;
                GridColumn.HeaderText = Column == "单内序号" ? "序号" : Column;
                GridColumn.Name = Column;
                GridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                GridColumn.FillWeight = Column == "商品名称" ? 300 : 100;
                this.dataGridView.Columns.Add(GridColumn);
            }
            this.dataGridView.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView_CellDoubleClick);

            Button[] Buttons = { buttonNewDetail, buttonModifyDetail, buttonDeleteDetail, buttonSave, buttonCancel };
            string[] Names = { "buttonNewDetail", "buttonModifyDetail", "buttonDeleteDetail", "buttonSave", "buttonCancel" };
            string[] Texts = { "新增商品(&A)", "修改商品(&M)", "删除商品(&D)", "保存(&S)", "关闭(&C)" };
            for (int i = 0; i < Buttons.Length; i++)
            {
                Buttons[i].Location = new Point(12 + i * 127, 395);
                Buttons[i].Name = Names[i];
                Buttons[i].Size = new Size(110, 25);
                Buttons[i].Text = Texts[i];
                this.Controls.Add(Buttons[i]);
            }
            this.buttonNewDetail.Click += new EventHandler(this.buttonNewDetail_Click);
            this.buttonModifyDetail.Click += new EventHandler(this.buttonModifyDetail_Click);
            this.buttonDeleteDetail.Click += new EventHandler(this.buttonDeleteDetail_Click);
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);

            this.Controls.Add(this.dataGridView);
            this.ClientSize = new Size(657, 432);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInputRedeploy";
            this.Text = "调拨单";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.FormInputRedeploy_Load);
            this.FormClosing += new FormClosingEventHandler(this.FormInputRedeploy_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FormInputRedeploy_Load(object sender, EventArgs e)
        {
            Loading = true;
            string ErrorString = "";
            // Both lists must load before the combo boxes are filled. Index 0 is selected in both
            // warehouse boxes, and CheckData treats index 0 as no choice.
            if (ClassStaticData.Warehouse.Load(ref ErrorString) && ClassStaticData.Staff.Load(ref ErrorString))
            {
                ClassStaticData.Warehouse.FillComboBox(ref comboBoxFromWarehouse);
                ClassStaticData.Warehouse.FillComboBox(ref comboBoxToWarehouse);
                comboBoxFromWarehouse.SelectedIndex = 0;
                comboBoxToWarehouse.SelectedIndex = 0;
                ClassStaticData.Staff.FillComboBox(ref comboBoxStaff, 1);
                // The handler defaults to the current user's staff name.
                comboBoxStaff.Text = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString).StaffName;
            }
            else
            {
                ClassStaticData.ShowMessage(this, ErrorString, "装载店铺/仓库和员工列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            if (!ClassStaticData.currentStaffModifyDatePermission)
            {
                dateTimePickerRedeployDate.Enabled = false;
            }
            if (!ClassStaticData.currentSelectStaffPermission)
            {
                comboBoxStaff.Enabled = false;
            }
            // The placeholder ID text is what makes SaveRedeploy generate a number.
            if (OperatingRedeployID == "")
            {
                this.Text = "新增调拨单";
                textBoxRedeployID.Text = "自动生成调拨单编号";
                textBoxMoney.Text = ClassStaticData.currentStaffViewCostPermission ? "0.00" : "受保护数据";
            }
            else
            {
                this.Text = "修改调拨单";
                // A negative row means the order is not in the loaded list, and the fields stay
                // unfilled.
                OperatingRedeployRow = ClassStaticData.Redeploy.GetRowNumber(OperatingRedeployID);
                if (OperatingRedeployRow >= 0)
                {
                    DataRow Row = ClassStaticData.Redeploy.RedeployListDS.Tables[0].Rows[OperatingRedeployRow];
                    textBoxRedeployID.Text = Row["调拨单编号"].ToString();
                    dateTimePickerRedeployDate.Value = Convert.ToDateTime(Row["调拨日期"]);
                    ClassData.SetText(ref comboBoxFromWarehouse, Row["调出仓库"].ToString());
                    ClassData.SetText(ref comboBoxToWarehouse, Row["调入仓库"].ToString());
                    comboBoxStaff.Text = Row["经手人"].ToString();
                    textBoxMemo.Text = Row["备注"].ToString();
                    // An existing order's ID cannot be changed, and its header counts as already
                    // saved.
                    textBoxRedeployID.Enabled = false;
                    baseInfoSaved = true;
                    RefreshDetail();
                }
                else
                {
                    ClassStaticData.ShowMessage(this, "不能装载指定的调拨单。", "装载调拨单失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            Loading = false;
            // Cleared again here so the window opens as unmodified on every path.
            DataModified = false;
        }

        private void BaseInfo_Changed(object sender, EventArgs e)
        {
            if (!Loading)
            {
                DataModified = true;
            }
        }

        /// <summary>
        /// 重新装载商品列表和总金额。
        /// </summary>
        private bool RefreshDetail()
        {
            // Reloads the detail object held at OperatingRedeployRow from the store, then shows
            // it. On failure it shows the error and returns false.
            string ErrorString = "";
            ClassLibraryOperation.Redeploy.ClassRedeployDetail Detail = (ClassLibraryOperation.Redeploy.ClassRedeployDetail)ClassStaticData.Redeploy.RedeployDetail[OperatingRedeployRow];
            if (!Detail.Load(ref ErrorString))
            {
                ClassStaticData.ShowMessage(this, ErrorString, "装载调拨单详细列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            ShowDetail(Detail);
            return true;
        }

        private void ShowDetail(ClassLibraryOperation.Redeploy.ClassRedeployDetail Detail)
        {
            // The grid is rebound to a fresh DataSet in which item names follow the configured
            // naming mode.
            DS = ClassStaticData.MerchandiseInfo.RebuildMerchandiseName(Detail.RedeployDetailListDS, ClassStaticData.SystemParameter.MerchandiseNameMode);
            dataGridView.DataSource = DS;
            dataGridView.DataMember = DS.Tables[0].TableName;
            if (ClassStaticData.currentStaffViewCostPermission)
            {
                textBoxMoney.Text = Detail.TotalMoney().ToString("0.00");
            }
            else
            {
                // Without the cost permission, the total is still computed but is only kept in
                // protectedTotalMoney, and the price and amount columns are hidden.
                protectedTotalMoney = Detail.TotalMoney();
                textBoxMoney.Text = "受保护数据";
                dataGridView.Columns["调拨单价"].Visible = false;
                dataGridView.Columns["调拨金额"].Visible = false;
            }
        }

        /// <summary>
        /// 新增第 Number 条商品后刷新商品列表。
        /// </summary>
        public void AddDS(int Number)
        {
            // AddDS and UpdateDS both redisplay the whole detail, then select the given line.
            ShowDetail((ClassLibraryOperation.Redeploy.ClassRedeployDetail)ClassStaticData.Redeploy.RedeployDetail[OperatingRedeployRow]);
            SelectRow(Number);
        }

        /// <summary>
        /// 修改第 Number 条商品后刷新商品列表。
        /// </summary>
        public void UpdateDS(int Number)
        {
            ShowDetail((ClassLibraryOperation.Redeploy.ClassRedeployDetail)ClassStaticData.Redeploy.RedeployDetail[OperatingRedeployRow]);
            SelectRow(Number);
        }

        /// <summary>
        /// 选中第 Number 条商品（单内序号）。
        /// </summary>
        public void SelectRow(int Number)
        {
            // Number is the 1-based line number and maps to grid row Number - 1, which assumes
            // lines are shown in order. Out-of-range values such as 0 are ignored.
            if (Number > 0 && Number <= dataGridView.RowCount)
            {
                dataGridView.CurrentCell = dataGridView[0, Number - 1];
            }
        }

        /// <summary>
        /// Collects every problem into one message and returns an empty string when the header is
        /// valid. The ID is checked only before the header is saved, and the placeholder text skips
        /// the check. The existence lookup runs only when CheckStringLength returns true for the
        /// 20-character limit.
        /// </summary>
        private string CheckData()
        {
            string ErrorString = "";
            string RedeployID = textBoxRedeployID.Text.Trim();
            if (!baseInfoSaved)
            {
                if (RedeployID == "")
                {
                    ErrorString += "调拨单编号不能为空，请输入一个调拨单编号或自动生成调拨单编号。\n";
                }
                else if (RedeployID != "自动生成调拨单编号" && ClassData.CheckStringLength(RedeployID, 20, "调拨单编号", ref ErrorString))
                {
                    if (ClassStaticData.Redeploy.RedeployIDExist(RedeployID, ref ErrorString))
                    {
                        ErrorString += "调拨单编号 “" + RedeployID + "” 已经存在，请重新输入一个调拨单编号，或让系统自动生成一个调拨单编号。\n";
                    }
                }
            }
            if (comboBoxFromWarehouse.SelectedIndex <= 0)
            {
                ErrorString += "“调出店铺/仓库”不能为空。\n";
            }
            if (comboBoxToWarehouse.SelectedIndex <= 0)
            {
                ErrorString += "“调入店铺/仓库”不能为空。\n";
            }
            // Compared only when a source is chosen, so two empty selections report just the two
            // emptiness errors.
            if (comboBoxFromWarehouse.SelectedIndex > 0 && comboBoxFromWarehouse.Text == comboBoxToWarehouse.Text)
            {
                ErrorString += "“调出店铺/仓库”和“调入店铺/仓库”不能相同。\n";
            }
            ClassData.CheckStringLength(GetStaff(), 20, "经手人", ref ErrorString);
            ClassData.CheckStringLength(textBoxMemo.Text.Trim(), 200, "备注", ref ErrorString);
            if (ErrorString != "")
            {
                ErrorString = "请检查以下项目：\n" + ErrorString;
            }
            return ErrorString;
        }

        private string GetStaff()
        {
            string Staff = comboBoxStaff.Text.Trim();
            // The combo box's prompt texts count as no handler.
            if (Staff == "- 请输入或选择 -" || Staff == "- 请选择 -")
            {
                Staff = "";
            }
            return Staff;
        }

        /// <summary>
        /// 保存表头：新调拨单先加入（需要时生成编号），再更新表头和总金额，并重新记入库存明细账。
        /// </summary>
        private bool SaveRedeploy(ref string ErrorString)
        {
            ErrorString = CheckData();
            if (ErrorString != "")
            {
                return false;
            }
            // Without permission to change the date, a new order is stamped with the server time
            // when it is first saved.
            if (!ClassStaticData.currentStaffModifyDatePermission && !baseInfoSaved)
            {
                dateTimePickerRedeployDate.Value = ClassStaticData.GetServerDateTime();
            }
            if (!baseInfoSaved)
            {
                string RedeployID = textBoxRedeployID.Text.Trim();
                if (RedeployID == "自动生成调拨单编号")
                {
                    // An empty generated ID means generation failed, and the save stops.
                    RedeployID = ClassStaticData.Redeploy.GetNewRedeployID(ref ErrorString);
                    if (RedeployID == "")
                    {
                        return false;
                    }
                }
                if (!ClassStaticData.Redeploy.Add(RedeployID, dateTimePickerRedeployDate.Value, comboBoxFromWarehouse.Text, comboBoxToWarehouse.Text,
                    GetStaff(), textBoxMemo.Text.Trim(), ref ErrorString))
                {
                    return false;
                }
                // Writing the generated ID under Loading keeps it from marking the form as
                // modified.
                Loading = true;
                textBoxRedeployID.Text = RedeployID;
                Loading = false;
                textBoxRedeployID.Enabled = false;
                OperatingRedeployID = RedeployID;
                // The row number is looked up only after Add, since the new order has no row
                // before that.
                OperatingRedeployRow = ClassStaticData.Redeploy.GetRowNumber(RedeployID);
                baseInfoSaved = true;
                // The parent list selects the new order, and RefreshDetail then loads its
                // still-empty item list.
                parentWindow.SelectRow(RedeployID);
                if (!RefreshDetail())
                {
                    return false;
                }
            }
            // Update runs after an Add too, so the stored header always gets the total from the
            // current detail.
            ClassLibraryOperation.Redeploy.ClassRedeployDetail Detail = (ClassLibraryOperation.Redeploy.ClassRedeployDetail)ClassStaticData.Redeploy.RedeployDetail[OperatingRedeployRow];
            if (!ClassStaticData.Redeploy.Update(OperatingRedeployID, dateTimePickerRedeployDate.Value, comboBoxFromWarehouse.Text, comboBoxToWarehouse.Text,
                Detail.TotalMoney(), GetStaff(), textBoxMemo.Text.Trim(), ref ErrorString))
            {
                return false;
            }
            DataModified = false;
            return true;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            string ErrorString = "";
            if (SaveRedeploy(ref ErrorString))
            {
                // DataModified is already false here, so closing does not prompt again.
                this.Close();
            }
            else
            {
                ClassStaticData.ShowMessage(this, ErrorString, "保存调拨单失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void buttonNewDetail_Click(object sender, EventArgs e)
        {
            // 商品属于已保存的调拨单，所以第一次新增商品前先保存表头。
            if (!baseInfoSaved || DataModified)
            {
                // Also reached for an already saved order whose header was edited, so the stored
                // header matches the source warehouse and date passed to the detail window.
                string ErrorString = "";
                if (!SaveRedeploy(ref ErrorString))
                {
                    ClassStaticData.ShowMessage(this, ErrorString + "在新增调拨商品之前，系统需要自动保存调拨单的基本信息。自动保存调拨单基本信息失败。\n",
                        "自动保存失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            // Passing -1 as both line number and row index opens the detail window for a new line.
            FormInputRedeployDetail Window = new FormInputRedeployDetail(this, OperatingRedeployID, OperatingRedeployRow, -1, -1,
                comboBoxFromWarehouse.Text, dateTimePickerRedeployDate.Value);
            Window.ShowDialog(this);
            dataGridView.Focus();
        }

        private void buttonModifyDetail_Click(object sender, EventArgs e)
        {
            if (dataGridView.CurrentRow == null)
            {
                ClassStaticData.ShowMessage(this, "请先选择需要修改的商品。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            int RowIndex = dataGridView.CurrentRow.Index;
            // The line number comes from the grid's 单内序号 cell, not from the row index; both are
            // passed to the detail window.
            int Number = Convert.ToInt32(dataGridView["单内序号", RowIndex].Value);
            FormInputRedeployDetail Window = new FormInputRedeployDetail(this, OperatingRedeployID, OperatingRedeployRow, Number, RowIndex,
                comboBoxFromWarehouse.Text, dateTimePickerRedeployDate.Value);
            Window.ShowDialog(this);
            dataGridView.Focus();
        }

        private void dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column-header row (index -1) is ignored.
            if (e.RowIndex >= 0)
            {
                buttonModifyDetail_Click(sender, e);
            }
        }

        private void buttonDeleteDetail_Click(object sender, EventArgs e)
        {
            if (dataGridView.CurrentRow == null)
            {
                ClassStaticData.ShowMessage(this, "请先选择需要删除的商品。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            int RowIndex = dataGridView.CurrentRow.Index;
            int Number = Convert.ToInt32(dataGridView["单内序号", RowIndex].Value);
            string Name = dataGridView["商品名称", RowIndex].Value.ToString();
            if (ClassStaticData.ShowMessage(this, "是否删除第" + Number + "行（商品为 “" + Name + "” ）调拨信息？", "请确认删除",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string ErrorString = "";
                ClassLibraryOperation.Redeploy.ClassRedeployDetail Detail = (ClassLibraryOperation.Redeploy.ClassRedeployDetail)ClassStaticData.Redeploy.RedeployDetail[OperatingRedeployRow];
                if (Detail.Delete(Number, ref ErrorString))
                {
                    ShowDetail(Detail);
                    SelectRow(Math.Min(Number, dataGridView.RowCount));
                    // Marked as modified so that closing offers to save, which writes the new
                    // total into the header.
                    DataModified = true;
                }
                else
                {
                    ClassStaticData.ShowMessage(this, ErrorString, "删除失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormInputRedeploy_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DataModified)
            {
                // Yes saves and closes unless saving fails. No closes without saving the header.
                // Cancel keeps the window open.
                DialogResult Result = ClassStaticData.ShowMessage(this, "数据尚未保存，是否保存对数据的修改？", "确认", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (Result == DialogResult.Yes)
                {
                    string ErrorString = "";
                    if (!SaveRedeploy(ref ErrorString))
                    {
                        ClassStaticData.ShowMessage(this, ErrorString, "保存调拨单失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Cancel = true;
                    }
                }
                else if (Result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }
    }
}
