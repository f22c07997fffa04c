/*
 * Lists fund accounts in a read-only grid and edits them through three text boxes placed below it.
 * The grid is filled from ClassStaticData.Account the first time the window is activated. Moving
 * to a row copies its values into the text boxes. New, Modify and Delete call the shared Account
 * object, then reload the grid and, for New and Modify, move back to the edited row. In "选择" mode,
 * the Choose button or a double-click hands the current name back to the caller and closes the
 * window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryCommon;

namespace ClassLibraryBaseInfo.AccountInfo
{
    /// <summary>
    /// 资金账户信息："管理" 由主窗体打开，"选择" 由单据窗体打开（选中的账户写入 ClassStaticData.ChoosedAccountName）。
    /// 余额 = 初始余额 + 单据记入资金明细账的金额。删除只是标记为已删除，再新增同名账户时询问是否恢复。
    /// </summary>
    public class FormAccountInfo : WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Only the value "选择" changes behaviour: it shows the Choose button and makes a
        /// double-click choose a row. Any other value gives the plain editing view.
        /// </summary>
        private string RunningMode = "";
        /// <summary>
        /// The list is loaded on the first Activated event, not in the constructor. Activated fires
        /// each time the window regains focus, so this flag keeps later activations from reloading.
        /// </summary>
        private bool FirstActive = true;

        private DataGridView dataGridViewList;
        private DataGridViewTextBoxColumn 账户名称;
        private DataGridViewTextBoxColumn 初始余额;
        private DataGridViewTextBoxColumn 余额;
        private DataGridViewTextBoxColumn 说明;
        private TextBox textBoxName;
        private TextBox textBoxInitBalance;
        private TextBox textBoxMemo;
        private Button buttonNew;
        private Button buttonModify;
        private Button buttonDelete;
        private Button buttonChoose;
        private Button buttonClose;

        public FormAccountInfo(string runningMode)
        {
            // Assigned before InitializeComponent because that method reads RunningMode to decide
            // whether the Choose button is visible.
            this.RunningMode = runningMode;
            InitializeComponent();
            this.Name = "FormAccountInfo";
            this.Text = "资金账户信息";
        }

        /// <summary>
        /// AutoGenerateColumns is off, so only these four columns are shown, whatever else the
        /// bound table holds. CurrentCellChanged reads cells by the names "账户名称", "初始余额" and "说明",
        /// so those columns must keep them.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridViewList = new DataGridView();
            this.账户名称 = ClassInterface.NewColumn("账户名称", "账户名称", 160);
            this.初始余额 = ClassInterface.NewColumn("初始余额", "初始余额", 100);
            this.余额 = ClassInterface.NewColumn("余额", "当前余额", 100);
            this.说明 = ClassInterface.NewColumn("说明", "说明", 100);
            this.初始余额.DefaultCellStyle.Format = "N2";
            this.初始余额.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.余额.DefaultCellStyle.Format = "N2";
            this.余额.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.说明.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.textBoxName = new TextBox();
            this.textBoxInitBalance = new TextBox();
            this.textBoxMemo = new TextBox();
            this.buttonNew = new Button();
            this.buttonModify = new Button();
            this.buttonDelete = new Button();
            this.buttonChoose = new Button();
            this.buttonClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).BeginInit();
            this.SuspendLayout();

            this.dataGridViewList.AllowUserToAddRows = false;
            this.dataGridViewList.AllowUserToDeleteRows = false;
            this.dataGridViewList.AutoGenerateColumns = false;
            this.dataGridViewList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewList.BackgroundColor = SystemColors.ControlLightLight;
            this.dataGridViewList.Columns.AddRange(new DataGridViewColumn[] { this.账户名称, this.初始余额, this.余额, this.说明 });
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

            AddInput("账户名称：", this.textBoxName, "textBoxName", 6, 70, 120, 1);
            AddInput("初始余额：", this.textBoxInitBalance, "textBoxInitBalance", 200, 264, 80, 2);
            AddInput("说明：", this.textBoxMemo, "textBoxMemo", 350, 390, 204, 3);
            this.textBoxMemo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxInitBalance.Text = "0";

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
            this.Controls.AddRange(new Control[] { this.dataGridViewList, this.buttonNew, this.buttonModify, this.buttonDelete, this.buttonChoose, this.buttonClose });
            this.MinimumSize = new Size(500, 200);
            this.ShowInTaskbar = false;
            this.Activated += new EventHandler(this.FormAccountInfo_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Adds a label and its text box on one row near the bottom of the form. x positions the
        /// label and boxX positions the box; for example, the name label sits at 6 and its 120-wide
        /// box at 70. Both are anchored bottom-left, so they stay under the grid when the form is
        /// resized.
        /// </summary>
        private void AddInput(string caption, TextBox textBox, string name, int x, int boxX, int width, int tabIndex)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label.Location = new Point(x, 355);
            label.Text = caption;
            textBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            textBox.Location = new Point(boxX, 351);
            textBox.Name = name;
            textBox.Size = new Size(width, 21);
            textBox.TabIndex = tabIndex;
            this.Controls.Add(label);
            this.Controls.Add(textBox);
        }

        private void FormAccountInfo_Activated(object sender, EventArgs e)
        {
            if (FirstActive)
            {
                FirstActive = false;
                RefreshList();
            }
        }

        /// <summary>
        /// Reloads the shared Account data and binds the grid directly to its first table, not to a
        /// copy. The grid therefore shows whatever the shared DataSet currently holds. If loading
        /// fails, the previous binding stays in place.
        /// </summary>
        private void RefreshList()
        {
            string ErrorMessage = "";
            if (ClassStaticData.Account.Load(ref ErrorMessage))
            {
                dataGridViewList.DataSource = ClassStaticData.Account.AccountListDS.Tables[0];
            }
            else
            {
                ErrorMessage += "装载资金账户信息列表失败。\n";
                ClassStaticData.ShowMessage(this, ErrorMessage, "装载资金账户信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private string CurrentName()
        {
            return ClassInterface.CurrentValue(dataGridViewList, "账户名称");
        }

        private void SelectRow(string AccountName)
        {
            ClassInterface.SelectRow(dataGridViewList, "账户名称", AccountName);
        }

        /// <summary>
        /// Also fires when the grid is rebound. When the table is empty, CurrentRow is null and the
        /// text boxes keep their old values. The balance is shown with two decimals, so 1234.5
        /// becomes "1234.50".
        /// </summary>
        private void dataGridViewList_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dataGridViewList.CurrentRow != null)
            {
                textBoxName.Text = dataGridViewList.CurrentRow.Cells["账户名称"].Value.ToString();
                textBoxInitBalance.Text = Convert.ToDecimal(dataGridViewList.CurrentRow.Cells["初始余额"].Value).ToString("0.00");
                textBoxMemo.Text = dataGridViewList.CurrentRow.Cells["说明"].Value.ToString();
            }
        }

        /// <summary>
        /// 检查初始余额和说明，出错时显示提示并返回 false。
        /// </summary>
        private bool CheckInput()
        {
            // Both problems are gathered into one message so the user sees them together. The
            // account name is not checked here because Modify takes it from the grid rather than
            // from the text box.
            string ErrorMessage = "";
            if (!ClassData.IsValidNumber(textBoxInitBalance.Text.Trim()))
            {
                ErrorMessage += "“初始余额”必须是数字。\n";
            }
            ClassData.CheckStringLength(textBoxMemo.Text, 200, "说明", ref ErrorMessage);
            if (ErrorMessage != "")
            {
                ClassStaticData.ShowMessage(this, ErrorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The name comes from the text box. Checks run in order (empty, length 20, then
        /// CheckInput), and the name's state is looked up only after all of them pass.
        /// </summary>
        private void buttonNew_Click(object sender, EventArgs e)
        {
            string AccountName = textBoxName.Text.Trim();
            string ErrorMessage = "";
            if (AccountName == "")
            {
                ClassStaticData.ShowMessage(this, "“账户名称”不能为空。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBoxName.Focus();
                return;
            }
            if (!ClassData.CheckStringLength(AccountName, 20, "账户名称", ref ErrorMessage))
            {
                ClassStaticData.ShowMessage(this, ErrorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!CheckInput())
            {
                return;
            }
            string State = ClassStaticData.Account.AccountNameState(AccountName, ref ErrorMessage);
            bool Saved = false;
            // If the state lookup itself reported an error, nothing is saved and that error is
            // shown under the save-failed message.
            if (ErrorMessage != "")
            {
                Saved = false;
            }
            else if (State == "")
            {
                Saved = ClassStaticData.Account.Add(AccountName, ClassData.ToDecimal(textBoxInitBalance.Text.Trim()), textBoxMemo.Text, ref ErrorMessage);
            }
            else if (State == "已删除")
            {
                if (ClassStaticData.ShowMessage(this, "资金账户 “" + AccountName + "” 已经被删除，是否恢复这个账户？", "请确认是否恢复已删除数据", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                // Only the name is passed when reactivating, so the balance and memo typed in the
                // boxes are not sent in this branch.
                Saved = ClassStaticData.Account.Active(AccountName, ref ErrorMessage);
            }
            else
            {
                ClassStaticData.ShowMessage(this, "资金账户 “" + AccountName + "” 已经存在，请输入其它名称。", "名称重复", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // After reloading, selecting the row fires CurrentCellChanged, which refills the text
            // boxes from the saved data.
            if (Saved)
            {
                RefreshList();
                SelectRow(AccountName);
            }
            else
            {
                ClassStaticData.ShowMessage(this, ErrorMessage + "保存资金账户信息失败。", "保存失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void buttonModify_Click(object sender, EventArgs e)
        {
            // The name is taken from the selected grid row, so any text typed in the name box is
            // ignored here. An empty result is treated as no selection.
            string AccountName = CurrentName();
            string ErrorMessage = "";
            if (AccountName == "")
            {
                ClassStaticData.ShowMessage(this, "请先选择需要修改的资金账户。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!CheckInput())
            {
                return;
            }
            // 名称被单据引用，不能修改
            if (ClassStaticData.Account.Update(AccountName, ClassData.ToDecimal(textBoxInitBalance.Text.Trim()), textBoxMemo.Text, ref ErrorMessage))
            {
                RefreshList();
                SelectRow(AccountName);
            }
            else
            {
                ClassStaticData.ShowMessage(this, ErrorMessage + "修改资金账户信息失败。", "保存失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// After a successful delete the grid is reloaded but no row is reselected, so the current
        /// row is wherever rebinding places it.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            string AccountName = CurrentName();
            string ErrorMessage = "";
            if (AccountName == "")
            {
                ClassStaticData.ShowMessage(this, "请先选择需要删除的资金账户。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (ClassStaticData.ShowMessage(this, "是否删除资金账户 “" + AccountName + "”？", "请确认删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (ClassStaticData.Account.Delete(AccountName, ref ErrorMessage))
                {
                    RefreshList();
                }
                else
                {
                    ClassStaticData.ShowMessage(this, ErrorMessage + "删除资金账户失败。", "删除失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void buttonChoose_Click(object sender, EventArgs e)
        {
            string AccountName = CurrentName();
            if (AccountName == "")
            {
                ClassStaticData.ShowMessage(this, "请先选择资金账户。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The window closes without setting a DialogResult. The caller reads the choice from
            // this shared field.
            ClassStaticData.ChoosedAccountName = AccountName;
            this.Close();
        }

        private void dataGridViewList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header double-click has RowIndex -1 and is ignored. In any mode other than "选择", a
            // double-click does nothing.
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
