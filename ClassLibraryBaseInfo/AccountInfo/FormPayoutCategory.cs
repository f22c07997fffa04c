/*
 * Shows payout categories in a read-only grid bound to the form's own DataSet, which is filled on
 * first activation. New opens FormInputPayoutCategory modally with an empty name. Modify and a
 * double-click open it with the selected row's trimmed name. The child receives this form so it
 * can push its changes into the grid rows in place; the grid is never reloaded after an edit.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryCommon;

namespace ClassLibraryBaseInfo.AccountInfo
{
    /// <summary>
    /// 支出分类信息列表。新增和修改由 FormInputPayoutCategory 完成，它保存后回调 AddDS、UpdateDS 和 SelectRow。
    /// 列表绑定 PayoutCategoryListDS 的副本，回调只改这个副本。
    /// </summary>
    public class FormPayoutCategory : WinFormsUI.Docking.DockContent
    {
        private string RunningMode = "";
        private bool FirstActive = true;
        /// <summary>
        /// Replaced on first load by a copy of the shared list; the grid binds to that copy's first
        /// table.
        /// </summary>
        private DataSet DS = new DataSet();

        private DataGridView dataGridViewList;
        private Button buttonNew;
        private Button buttonModify;
        private Button buttonClose;

        public FormPayoutCategory(string runningMode)
        {
            this.RunningMode = runningMode;
            InitializeComponent();
            this.Name = "FormPayoutCategory";
            this.Text = "支出分类信息";
        }

        private void InitializeComponent()
        {
            this.dataGridViewList = new DataGridView();
            this.buttonNew = new Button();
            this.buttonModify = new Button();
            this.buttonClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).BeginInit();
            this.SuspendLayout();

            this.dataGridViewList.AllowUserToAddRows = false;
            this.dataGridViewList.AllowUserToDeleteRows = false;
            this.dataGridViewList.AutoGenerateColumns = false;
            this.dataGridViewList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewList.BackgroundColor = SystemColors.ControlLightLight;
            this.dataGridViewList.Columns.AddRange(new DataGridViewColumn[] {
                ClassInterface.NewColumn("支出分类", "二级分类", 160), ClassInterface.NewColumn("核算类别", "一级分类", 120), ClassInterface.NewColumn("状态", "状态", 60), ClassInterface.NewColumn("说明", "说明", 200) });
            this.dataGridViewList.Columns["说明"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewList.Location = new Point(6, 41);
            this.dataGridViewList.MultiSelect = false;
            this.dataGridViewList.Name = "dataGridViewList";
            this.dataGridViewList.ReadOnly = true;
            this.dataGridViewList.RowHeadersVisible = false;
            this.dataGridViewList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewList.Size = new Size(588, 330);
            this.dataGridViewList.TabIndex = 60;
            this.dataGridViewList.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewList_CellDoubleClick);

            ClassInterface.SetButton(this.buttonNew, "buttonNew", "新增&N", 6, 10);
            ClassInterface.SetButton(this.buttonModify, "buttonModify", "修改&M", 94, 20);
            ClassInterface.SetButton(this.buttonClose, "buttonClose", "关闭&Q", 506, 50);
            this.buttonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonNew.Click += new EventHandler(this.buttonNew_Click);
            this.buttonModify.Click += new EventHandler(this.buttonModify_Click);
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);

            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(600, 380);
            this.Controls.AddRange(new Control[] { this.dataGridViewList, this.buttonNew, this.buttonModify, this.buttonClose });
            this.MinimumSize = new Size(500, 200);
            this.ShowInTaskbar = false;
            this.Activated += new EventHandler(this.FormPayoutCategory_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FormPayoutCategory_Activated(object sender, EventArgs e)
        {
            if (FirstActive)
            {
                FirstActive = false;
                string ErrorMessage = "";
                if (ClassStaticData.PayoutCategory.Load(ref ErrorMessage))
                {
                    // Copy() duplicates both schema and rows, so later in-place edits from the
                    // callbacks never change the shared DataSet.
                    DS = ClassStaticData.PayoutCategory.PayoutCategoryListDS.Copy();
                    dataGridViewList.DataSource = DS.Tables[0];
                }
                else
                {
                    ErrorMessage += "装载支出分类信息列表失败。\n";
                    ClassStaticData.ShowMessage(this, ErrorMessage, "装载支出分类信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            FormInputPayoutCategory childForm = new FormInputPayoutCategory(this, "");
            childForm.ShowDialog(this);
            this.dataGridViewList.Focus();
        }

        private void buttonModify_Click(object sender, EventArgs e)
        {
            if (this.dataGridViewList.CurrentRow != null)
            {
                // CurrentRow is null only when the grid has no rows, which is the case the else
                // branch reports.
                FormInputPayoutCategory childForm = new FormInputPayoutCategory(this, this.dataGridViewList.CurrentRow.Cells["支出分类"].Value.ToString().Trim());
                childForm.ShowDialog(this);
                this.dataGridViewList.Focus();
            }
            else
            {
                ClassStaticData.ShowMessage(this, "请先选择需要修改的支出分类。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void dataGridViewList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks (RowIndex -1) are ignored. Any data row opens Modify, whatever
            // the running mode.
            if (e.RowIndex >= 0)
            {
                buttonModify_Click(sender, e);
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 把新增的支出分类加入列表：行取自已重新装载的 PayoutCategoryListDS。
        /// </summary>
        public void AddDS(string payoutName)
        {
            // Searches the shared list, which the caller is expected to have reloaded, for the
            // first name that matches after trimming and upper-casing. For example, "Travel "
            // matches "TRAVEL". ImportRow adds a copy of that row to the local table; if nothing
            // matches, no row is added.
            foreach (DataRow row in ClassStaticData.PayoutCategory.PayoutCategoryListDS.Tables[0].Rows)
            {
                if (row["支出分类"].ToString().Trim().ToUpper() == payoutName.Trim().ToUpper())
                {
                    DS.Tables[0].ImportRow(row);
                    break;
                }
            }
        }

        /// <summary>
        /// 更新列表中的一行（按原名称查找，不分大小写）。
        /// </summary>
        public void UpdateDS(string oldPayoutName, string newPayoutName, string summaryCategory, string isEnable, string memo)
        {
            // Only the first row matching the old name is changed, and all four columns are
            // overwritten. If no row matches, nothing changes.
            foreach (DataRow row in DS.Tables[0].Rows)
            {
                if (row["支出分类"].ToString().Trim().ToUpper() == oldPayoutName.Trim().ToUpper())
                {
                    row["支出分类"] = newPayoutName;
                    row["核算类别"] = summaryCategory;
                    row["状态"] = isEnable;
                    row["说明"] = memo;
                    break;
                }
            }
        }

        /// <summary>
        /// 选中列表中指定的支出分类（不分大小写）。
        /// </summary>
        public void SelectRow(string payoutName)
        {
            ClassInterface.SelectRow(dataGridViewList, "支出分类", payoutName);
        }
    }
}
