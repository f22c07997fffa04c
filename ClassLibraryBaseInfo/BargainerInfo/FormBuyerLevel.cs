/*
 * Shows the customer-level list in a grid and lets the user add, edit, delete and reorder entries.
 * On first activation it loads the shared store `ClassStaticData.BuyerLevel` and binds a private
 * copy, `DS`, to the grid. Add and edit open `FormInputBuyerLevel` with this form as owner. The
 * public `AddDS`, `UpdateDS`, `DeleteDS`, `SelectRow` and `RefreshBuyerLevelList` members let
 * callers keep that copy and the selection in step with the store. Delete changes the store and
 * then `DS`, while move up/down change the store by index and then reload the whole list. Keyboard
 * shortcuts, context-menu items and hover tips all route to the same button handlers.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryCommon;
using ClassLibraryHelp.Help;

namespace ClassLibraryBaseInfo.BargainerInfo
{
    public partial class FormBuyerLevel : Form
    {
        /// <summary>
        /// Gates the one-time data load in `FormBuyerLevel_Activated`, because `Activated` fires
        /// every time the form regains focus.
        /// </summary>
        private bool FirstActive = true;
        /// <summary>
        /// First-column value of the current row, captured when a column header is left-clicked, so
        /// that `SetListFoucs` can reselect the same row after the sort.
        /// </summary>
        private string CurrentKeyValue = "";
        /// <summary>
        /// The form's own copy of the store's data set, bound to the grid. `AddDS`, `UpdateDS` and
        /// `DeleteDS` change only this copy, not the store.
        /// </summary>
        DataSet DS = new DataSet();
        /// <summary>
        /// Last pointer position recorded by a button's `MouseMove`, with X converted to form
        /// coordinates; the `MouseHover` handlers use it to place `labelKeyTip`.
        /// </summary>
        private int MouseX;
        private int MouseY;
        /// <summary>
        /// Set while `ClassInterface.ResizeDataGridView` runs, so that the `ColumnWidthChanged`
        /// events it raises do not call it again recursively.
        /// </summary>
        private bool Layoutting = false;
        public FormBuyerLevel()
        {
            InitializeComponent();
        }

        private void FormBuyerLevel_Load(object sender, EventArgs e)
        {
            this.KeyPreview = true;
            this.Refresh();
        }

        /// <summary>
        /// Loading here rather than in `Load` lets the form appear first. `Refresh` paints it
        /// before the blocking load, and the buttons stay disabled until the data is bound.
        /// </summary>
        private void FormBuyerLevel_Activated(object sender, EventArgs e)
        {
            if (FirstActive)
            {
                FirstActive = false;
                this.Refresh();
                EnableButtons(false);
                ClassWaitMessage ClassWaitMessage1 = new ClassWaitMessage("正在装载数据，请稍候......");
                ClassWaitMessage1.Show();
                RefreshBuyerLevelList();
                ClassWaitMessage1.Hide();
                EnableButtons(true);
                this.dataGridViewList.Focus();
            }
        }

        /// <summary>
        /// Passes the current row count and an empty name, whereas modify passes the selected row
        /// index and the existing name.
        /// </summary>
        private void buttonNew_Click(object sender, EventArgs e)
        {
            int Count = this.dataGridViewList.RowCount;
            FormInputBuyerLevel FormInputBuyerLevel1 = new FormInputBuyerLevel(this, Count, "");
            FormInputBuyerLevel1.ShowDialog(this);
            this.dataGridViewList.Focus();
        }

        private void buttonModify_Click(object sender, EventArgs e)
        {
            if (this.dataGridViewList.CurrentRow != null)
            {
                // Reads the first column (`等级名称`) of the row holding the current cell, trimmed,
                // and uses the grid's row index for that row.
                string BuyerLevelName = this.dataGridViewList[0, this.dataGridViewList.CurrentCellAddress.Y].Value as string;
                BuyerLevelName = BuyerLevelName.Trim();
                int IndexRow = this.dataGridViewList.CurrentCellAddress.Y;
                FormInputBuyerLevel FormInputBuyerLevel1 = new FormInputBuyerLevel(this, IndexRow, BuyerLevelName);
                FormInputBuyerLevel1.ShowDialog(this);
                this.dataGridViewList.Focus();
            }
            else
            {
                ClassStaticData.ShowMessage(this, "请先选择需要修改的等级名称。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (this.dataGridViewList.CurrentRow != null)
            {
                string BuyerLevelName = this.dataGridViewList[0, this.dataGridViewList.CurrentCellAddress.Y].Value as string;
                BuyerLevelName = BuyerLevelName.Trim();
                if (ClassStaticData.ShowMessage(this, "是否删除等级名称 “" + BuyerLevelName + "” 的等级信息？", "请确认删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // Repaints the area under the closed confirmation box before the delete call
                    // blocks the UI thread.
                    this.Refresh();
                    DeleteBuyerLevel(BuyerLevelName);
                }
            }
            else
            {
                ClassStaticData.ShowMessage(this, "请先选择需要删除的等级名称。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Deletes from the store first and touches the local copy only if that succeeds. The wait
        /// message is hidden in both branches before anything else is shown. On failure, the
        /// store's error text gets a fixed error code appended.
        /// </summary>
        private void DeleteBuyerLevel(string BuyerLevelName) 
        { 
            string ErrTxt = "";
            ClassWaitMessage wm = new ClassWaitMessage("正在删除数据，请稍候......");
            wm.Show();
            if(ClassStaticData.BuyerLevel.Delete(BuyerLevelName, ref ErrTxt))
            {
                wm.Hide();
                DeleteDS(BuyerLevelName);
                // After `DeleteDS` removes the row, the grid's current cell moves to a
                // neighbouring row; selecting it keeps the highlight visible. The index is -1 when
                // the list is now empty, so nothing is selected.
                int IndexRow = this.dataGridViewList.CurrentCellAddress.Y;
                if (IndexRow >= 0)
                {
                    this.dataGridViewList.Rows[IndexRow].Selected = true;
                }
            }
            else
            {
                wm.Hide(); 
                ErrTxt += "错误代码：0701161815。删除客户等级信息失败。\n";
                ClassStaticData.ShowMessage(this, ErrTxt, "删除客户等级信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// `Load` re-reads the store; on success the grid is rebound to a fresh copy, replacing any
        /// local-only changes in `DS`.
        /// </summary>
        public void RefreshBuyerLevelList()
        {
            string ErrTxt = "";
            if (ClassStaticData.BuyerLevel.Load(ref ErrTxt))
            {
                // With auto-generation off, only the two designer columns show, bound through
                // their `DataPropertyName` values `等级名称` and `说明`.
                this.dataGridViewList.AutoGenerateColumns = false;
                DS.Clear();
                // `Copy` gives the grid its own data set, so changes made through `DS` do not
                // reach `BuyerLevelListDS`.
                DS = ClassStaticData.BuyerLevel.BuyerLevelListDS.Copy();
                this.dataGridViewList.DataSource = DS;
                this.dataGridViewList.DataMember = DS.Tables[0].TableName;
            }
            else
            {
                ErrTxt += "错误代码：0701161816。装载客户等级信息列表失败。\n";
                ClassStaticData.ShowMessage(this, ErrTxt, "装载客户等级信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Covers only the seven buttons. Context-menu items stay usable. Of the form's keys,
        /// Insert is not gated, while Delete checks `buttonDelete.Enabled`.
        /// </summary>
        private void EnableButtons(bool State)
        {
            this.buttonNew.Enabled = State;
            this.buttonModify.Enabled = State;
            this.buttonDelete.Enabled = State;
            this.buttonMoveUp.Enabled = State;
            this.buttonMoveDown.Enabled = State;
            this.buttonHelp.Enabled = State;
            this.buttonClose.Enabled = State;
        }

        /// <summary>
        /// Compares the first column case-insensitively without trimming and stops at the first
        /// match. If no row matches, the current cell is left unchanged.
        /// </summary>
        public void SelectRow(string BuyerLevelName)
        {
            for (int i = 0; i < this.dataGridViewList.RowCount; i++) 
            { 
                if(BuyerLevelName.ToUpper() == this.dataGridViewList[0, i].Value.ToString().ToUpper())
                {
                    this.dataGridViewList.CurrentCell = this.dataGridViewList[0, i];
                    break;
                }
            }
        }

        private void dataGridViewList_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right-click on a row shows menu items 1 and 2 (修改, 删除). A right-click outside
                // the rows hides them; items 0, 3 and 4 are never hidden here.
                DataGridView.HitTestInfo hit = dataGridViewList.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0)
                {
                    this.contextMenuStrip.Items[1].Visible = true;
                    this.contextMenuStrip.Items[2].Visible = true;
                    // Moves the current cell only when the clicked row is not already selected, so
                    // the menu commands act on the row under the pointer.
                    if (!dataGridViewList.Rows[hit.RowIndex].Selected)
                    {
                        dataGridViewList.CurrentCell = dataGridViewList[0, hit.RowIndex];
                    }
                }
                else
                {
                    this.contextMenuStrip.Items[1].Visible = false;
                    this.contextMenuStrip.Items[2].Visible = false;
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                DataGridView.HitTestInfo hit = dataGridViewList.HitTest(e.X, e.Y);
                // A left click on a header precedes a sort, so the current key is saved here; the
                // `Sorted` handler then uses it to reselect the row.
                if (hit.Type == DataGridViewHitTestType.ColumnHeader)
                {
                    if (this.dataGridViewList.CurrentCell != null)
                    {
                        CurrentKeyValue = this.dataGridViewList[0, this.dataGridViewList.CurrentCellAddress.Y].Value as string;
                    }
                }
            }
        }

        private void 新增ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            buttonNew_Click(sender, e);
        }

        private void 修改ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            buttonModify_Click(sender, e);
        }

        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            buttonDelete_Click(sender, e);
        }

        private void dataGridViewList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A `RowIndex` of -1 is a header double-click and is ignored. The `Enabled` check
            // blocks editing while the initial load runs.
            if ((e.RowIndex >= 0) && (this.buttonModify.Enabled == true))
            {
                buttonModify_Click(sender, e);
            }
        }

        private void dataGridViewList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (this.buttonModify.Enabled == true)
                {
                    buttonModify_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Because `KeyPreview` is true, the form sees these keys before the focused grid does.
        /// </summary>
        private void FormBuyerLevel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Insert)
            {
                buttonNew_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Delete)
            {
                if (this.buttonDelete.Enabled == true)
                {
                    buttonDelete_Click(sender, e);
                }
            }
            else if (e.KeyCode == Keys.F1)
            {
                // Marking F1 as handled stops it from being processed further once the help dialog
                // is shown.
                e.Handled = true;
                FormHelp FormHelp1 = new FormHelp(this.Text.Trim());
                FormHelp1.ShowDialog();
            }
        }

        /// <summary>
        /// Imports the named row from the store into `DS`, so the store must already contain it;
        /// nothing is added if no row matches. Single quotes are doubled for the filter syntax,
        /// e.g. `O'Neil` gives `等级名称='O''Neil'`, and a null name is treated as empty. Only the
        /// first match is imported.
        /// </summary>
        public void AddDS(string BuyerLevelName)
        {
            string FilterStr = "等级名称='" + (BuyerLevelName ?? "").Replace("'", "''") + "'";
            DataRow[] DataRow1 = ClassStaticData.BuyerLevel.BuyerLevelListDS.Tables[0].Select(FilterStr);
            if (DataRow1.Length > 0)
            {
                DataRow DataRow2 = DataRow1[0];
                DS.Tables[0].ImportRow(DataRow2);
            }
        }

        /// <summary>
        /// Matches the old name trimmed and case-insensitively, e.g. `" gold "` matches `"GOLD"`.
        /// It updates only the first matching row of `DS` and leaves the store as it is.
        /// </summary>
        public void UpdateDS(string OldBuyerLevelName, string BuyerLevelName, string Memo) 
        { 
            for(int i=0; i< DS.Tables[0].Rows.Count; i++)
            {
                if (DS.Tables[0].Rows[i]["等级名称"].ToString().Trim().ToUpper() == OldBuyerLevelName.Trim().ToUpper())
                {
                    DS.Tables[0].Rows[i]["等级名称"] = BuyerLevelName;
                    DS.Tables[0].Rows[i]["说明"] = Memo;
                    break;
                }
            }
        }
        /// <summary>
        /// Uses the same trimmed, case-insensitive match. `RemoveAt` drops the row from the table
        /// outright instead of marking it deleted.
        /// </summary>
        public void DeleteDS(string BuyerLevelName)
        {
            for (int i = 0; i < DS.Tables[0].Rows.Count; i++)
            {
                if (DS.Tables[0].Rows[i]["等级名称"].ToString().Trim().ToUpper() == BuyerLevelName.Trim().ToUpper())
                {
                    DS.Tables[0].Rows.RemoveAt(i);
                    break;
                }
            }
        }

        private void dataGridViewList_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (!this.Layoutting)
            {
                this.Layoutting = true;
                ClassInterface.ResizeDataGridView(ref this.dataGridViewList);
                this.Layoutting = false; 
            }
        }

        /// <summary>
        /// After a sort, rows change position, so the row saved in `CurrentKeyValue` is looked up
        /// again.
        /// </summary>
        private void dataGridViewList_Sorted(object sender, EventArgs e)
        {
            SetListFoucs();
        }
        /// <summary>
        /// Unlike `SelectRow`, this compares exactly and case-sensitively. If no row matches, the
        /// current cell stays where the sort put it.
        /// </summary>
        private void SetListFoucs()
        {
            for (int i = 0; i < this.dataGridViewList.RowCount; i++)
            {
                if (this.dataGridViewList[0, i].Value.ToString() == CurrentKeyValue)
                {
                    this.dataGridViewList.CurrentCell = this.dataGridViewList[0, i];
                    break;
                }
            }
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            FormHelp FormHelp1 = new FormHelp(this.Text.Trim());
            FormHelp1.ShowDialog();
        }

        /// <summary>
        /// Sets the guard for the whole resize, so the width changes made inside
        /// `ResizeDataGridView` do not re-enter through `ColumnWidthChanged`.
        /// </summary>
        private void dataGridViewList_Resize(object sender, EventArgs e)
        {
            this.Layoutting = true;
            ClassInterface.ResizeDataGridView(ref this.dataGridViewList);
            this.Layoutting = false;
        }

        private void buttonMoveUp_Click(object sender, EventArgs e)
        {
            // Row 0 cannot move up; any other grid row index goes on to `MoveUp`.
            if (this.dataGridViewList.CurrentCellAddress.Y > 0)
            {
                MoveUp();
            }
            else
            {
                ClassStaticData.ShowMessage(this, "已经是最顶部了。", "操作无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void MoveUp()
        {
            string ErrTxt = "";
            // `i` is the row's position in `DS.Tables[0]`, found through the `DataRowView` behind
            // the grid row, not its grid position; it is -1 when there is no current row.
            int i = this.dataGridViewList.CurrentRow == null ? -1 : DS.Tables[0].Rows.IndexOf(((DataRowView)this.dataGridViewList.CurrentRow.DataBoundItem).Row);
            if (ClassStaticData.BuyerLevel.MoveUp(i, ref ErrTxt))
            {
                // The store has reordered, so the whole list is reloaded. The cell at `i - 1` is
                // then selected, e.g. a row at position 3 ends up selected at 2.
                RefreshBuyerLevelList();
                this.dataGridViewList.CurrentCell = this.dataGridViewList[0, i - 1];
            }
            else
            {
                ClassStaticData.ShowMessage(this, ErrTxt, "客户等级上移失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void buttonMoveDown_Click(object sender, EventArgs e)
        {
            // With 5 rows, moving down is allowed only while the current row index is below 4.
            if (this.dataGridViewList.CurrentCellAddress.Y < (this.dataGridViewList.RowCount - 1))
            {
                MoveDown();
            }
            else
            {
                ClassStaticData.ShowMessage(this, "已经是最底部了。", "操作无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void MoveDown()
        {
            string ErrTxt = "";
            // Same index lookup as `MoveUp`. On success the list is reloaded and row `i + 1` is
            // selected.
            int i = this.dataGridViewList.CurrentRow == null ? -1 : DS.Tables[0].Rows.IndexOf(((DataRowView)this.dataGridViewList.CurrentRow.DataBoundItem).Row);
            if (ClassStaticData.BuyerLevel.MoveDown(i, ref ErrTxt))
            {
                RefreshBuyerLevelList();
                this.dataGridViewList.CurrentCell = this.dataGridViewList[0, i + 1];
            }
            else
            {
                ClassStaticData.ShowMessage(this, ErrTxt, "客户等级下移失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Places the tip 20 pixels right of and below the last recorded pointer position, and
        /// shows this button's Alt shortcut.
        /// </summary>
        private void buttonNew_MouseHover(object sender, EventArgs e)
        {
            this.labelKeyTip.Left = MouseX + 20;
            this.labelKeyTip.Top = MouseY + 20;
            this.labelKeyTip.Text = "Alt+N";
            this.labelKeyTip.Show();
        }

        private void buttonNew_MouseLeave(object sender, EventArgs e)
        {
            this.labelKeyTip.Hide();
        }

        private void buttonNew_MouseMove(object sender, MouseEventArgs e)
        {
            // Only X is converted to form coordinates; Y stays relative to the button. For
            // example, pointer X 10 over `buttonNew` (Left 7) stores 17, so the tip's left edge is
            // 37.
            this.MouseX = e.X + this.buttonNew.Left;
            this.MouseY = e.Y;
        }

        private void buttonModify_MouseHover(object sender, EventArgs e)
        {
            this.labelKeyTip.Left = MouseX + 20;
            this.labelKeyTip.Top = MouseY + 20;
            this.labelKeyTip.Text = "Alt+M";
            this.labelKeyTip.Show();
        }

        private void buttonModify_MouseLeave(object sender, EventArgs e)
        {
            this.labelKeyTip.Hide();
        }

        private void buttonModify_MouseMove(object sender, MouseEventArgs e)
        {
            this.MouseX = e.X + this.buttonModify.Left;
            this.MouseY = e.Y;
        }

        private void buttonDelete_MouseHover(object sender, EventArgs e)
        {
            this.labelKeyTip.Left = MouseX + 20;
            this.labelKeyTip.Top = MouseY + 20;
            this.labelKeyTip.Text = "Alt+D";
            this.labelKeyTip.Show();
        }

        private void buttonDelete_MouseLeave(object sender, EventArgs e)
        {
            this.labelKeyTip.Hide();
        }

        private void buttonDelete_MouseMove(object sender, MouseEventArgs e)
        {
            this.MouseX = e.X + this.buttonDelete.Left;
            this.MouseY = e.Y;
        }

        private void buttonHelp_MouseHover(object sender, EventArgs e)
        {
            this.labelKeyTip.Left = MouseX + 20;
            this.labelKeyTip.Top = MouseY + 20;
            this.labelKeyTip.Text = "Alt+H";
            this.labelKeyTip.Show();
        }

        private void buttonHelp_MouseLeave(object sender, EventArgs e)
        {
            this.labelKeyTip.Hide();
        }

        private void buttonHelp_MouseMove(object sender, MouseEventArgs e)
        {
            this.MouseX = e.X + this.buttonHelp.Left;
            this.MouseY = e.Y;
        }

        private void buttonClose_MouseHover(object sender, EventArgs e)
        {
            this.labelKeyTip.Left = MouseX + 20;
            this.labelKeyTip.Top = MouseY + 20;
            this.labelKeyTip.Text = "Alt+Q";
            this.labelKeyTip.Show();
        }

        private void buttonClose_MouseLeave(object sender, EventArgs e)
        {
            this.labelKeyTip.Hide();
        }

        private void buttonClose_MouseMove(object sender, MouseEventArgs e)
        {
            // The extra -64 moves the tip left. Pointer X 10 over Left 639 stores 585, giving a
            // tip left edge of 605, 44 pixels left of the pointer at 649.
            this.MouseX = e.X + this.buttonClose.Left - 64;
            this.MouseY = e.Y;
        }

        private void buttonMoveUp_MouseHover(object sender, EventArgs e)
        {
            this.labelKeyTip.Left = MouseX + 20;
            this.labelKeyTip.Top = MouseY + 20;
            this.labelKeyTip.Text = "Alt+U";
            this.labelKeyTip.Show();
        }

        private void buttonMoveUp_MouseLeave(object sender, EventArgs e)
        {
            this.labelKeyTip.Hide();
        }

        private void buttonMoveUp_MouseMove(object sender, MouseEventArgs e)
        {
            this.MouseX = e.X + this.buttonMoveUp.Left;
            this.MouseY = e.Y;
        }

        private void buttonMoveDown_MouseHover(object sender, EventArgs e)
        {
            this.labelKeyTip.Left = MouseX + 20;
            this.labelKeyTip.Top = MouseY + 20;
            this.labelKeyTip.Text = "Alt+L";
            this.labelKeyTip.Show();
        }

        private void buttonMoveDown_MouseLeave(object sender, EventArgs e)
        {
            this.labelKeyTip.Hide();
        }

        private void buttonMoveDown_MouseMove(object sender, MouseEventArgs e)
        {
            this.MouseX = e.X + this.buttonMoveDown.Left;
            this.MouseY = e.Y;
        }

        /// <summary>
        /// The context-menu move commands reuse the button handlers, including their top and bottom
        /// checks.
        /// </summary>
        private void 上移ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            buttonMoveUp_Click(sender, e);
        }
        private void 下移ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            buttonMoveDown_Click(sender, e);
        }
    }
}
