/*
 * Dockable list of retail price-change bills. LoadList fills the form's DataSet through
 * MerchandiseInfo and binds its first table to a read-only, single-row grid, and refresh calls it
 * again. New opens the detail dialog with this list form, while modify and double-click open it
 * with the selected bill's DataRow. InsertModifyPriceBill appends a saved bill to the same table,
 * and SelectRow highlights it by bill number.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace WindowsApplicationMain.库存预警
{
    /// <summary>
    /// 商品调价单（零售价）列表，由此打开 Form商品调价详情（新增：new Form商品调价详情(this)；
    /// 修改：new Form商品调价详情(DataRow)）。
    /// </summary>
    public class Form商品调价 : WinFormsUI.Docking.DockContent
    {
        private DataGridView dataGridView;
        private Panel panelButtons;
        private Button buttonNew;
        private Button buttonModify;
        private Button buttonRefresh;
        private Button buttonClose;

        /// <summary>
        /// Backing store for the grid: LoadList fills it by ref and InsertModifyPriceBill adds rows
        /// to its first table, so both work on the grid's data source.
        /// </summary>
        private DataSet modifyPriceBillDS = new DataSet();

        public Form商品调价()
        {
            this.dataGridView = new DataGridView();
            this.panelButtons = new Panel();
            this.buttonNew = new Button();
            this.buttonModify = new Button();
            this.buttonRefresh = new Button();
            this.buttonClose = new Button();

            this.dataGridView.Dock = DockStyle.Fill;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.MultiSelect = false;
            // Full-row, single selection means SelectedRows holds at most one row, the one the
            // modify handler opens.
            this.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView_CellDoubleClick);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Text = "新增(&N)";
            this.buttonNew.Location = new System.Drawing.Point(6, 6);
            this.buttonNew.Click += new EventHandler(this.buttonNew_Click);
            this.buttonModify.Name = "buttonModify";
            this.buttonModify.Text = "修改(&M)";
            this.buttonModify.Location = new System.Drawing.Point(87, 6);
            this.buttonModify.Click += new EventHandler(this.buttonModify_Click);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Text = "刷新(&R)";
            this.buttonRefresh.Location = new System.Drawing.Point(168, 6);
            this.buttonRefresh.Click += new EventHandler(this.buttonRefresh_Click);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Text = "关闭(&Q)";
            this.buttonClose.Location = new System.Drawing.Point(249, 6);
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            this.panelButtons.Dock = DockStyle.Top;
            this.panelButtons.Height = 36;
            this.panelButtons.Controls.AddRange(new Control[] { this.buttonNew, this.buttonModify, this.buttonRefresh, this.buttonClose });

            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panelButtons);
            this.Name = "Form商品调价";
            this.Text = "商品调价（零售价）";
            this.Load += new EventHandler(this.Form商品调价_Load);
        }

        private void Form商品调价_Load(object sender, EventArgs e)
        {
            LoadList();
        }

        private void LoadList()
        {
            string errorMessage = "";
            if (ClassLibraryData.ClassStaticData.MerchandiseInfo.LoadModifyPriceBillList(ref modifyPriceBillDS, ref errorMessage))
            {
                this.dataGridView.DataSource = modifyPriceBillDS.Tables[0];
                // The merchandise key stays in the table but is hidden from the grid.
                this.dataGridView.Columns["商品内码"].Visible = false;
            }
            else
            {
                // On failure the grid keeps whatever data source it had before.
                ClassLibraryData.ClassStaticData.ShowMessage(this, errorMessage, "装载商品调价单列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            Form商品调价详情 form = new Form商品调价详情(this);
            form.ShowDialog(this);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            form.Dispose();
        }

        private void buttonModify_Click(object sender, EventArgs e)
        {
            if (this.dataGridView.SelectedRows.Count == 0)
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, "请选择要修改的调价单。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // With a DataTable as source, each grid row is bound to a DataRowView whose Row is the
            // table row itself, so the detail form receives the live row rather than a copy.
            DataRow row = ((DataRowView)this.dataGridView.SelectedRows[0].DataBoundItem).Row;
            Form商品调价详情 form = new Form商品调价详情(row);
            form.ShowDialog(this);
            form.Dispose();
        }

        private void dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the column header; only double-clicks on data rows open a bill.
            if (e.RowIndex >= 0)
            {
                buttonModify_Click(sender, e);
            }
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            LoadList();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 把 Form商品调价详情 刚保存的调价单加入列表。
        /// </summary>
        public void InsertModifyPriceBill(string BillID, DateTime ModifyDate, string MerchandiseID, string MerchandiseName, decimal OldPrice, decimal NewPrice, string Memo, string Staff, string Operator)
        {
            // Values go into columns by position, so the argument order must match the column
            // order of the loaded table; passing more values than the table has columns makes
            // Rows.Add throw.
            modifyPriceBillDS.Tables[0].Rows.Add(BillID, ModifyDate, MerchandiseID, MerchandiseName, OldPrice, NewPrice, Memo, Staff, Operator);
            // The new row reaches the grid through the binding, so it can be selected right away.
            SelectRow(BillID);
        }

        /// <summary>
        /// 在列表中选中指定的调价单。
        /// </summary>
        public void SelectRow(string BillID)
        {
            // Clears the old selection, then marks each row whose 调价单编号 cell text equals BillID; a
            // bill number not in the list leaves nothing selected.
            this.dataGridView.ClearSelection();
            foreach (DataGridViewRow row in this.dataGridView.Rows)
            {
                if (row.Cells["调价单编号"].Value.ToString() == BillID)
                {
                    row.Selected = true;
                }
            }
        }
    }
}
