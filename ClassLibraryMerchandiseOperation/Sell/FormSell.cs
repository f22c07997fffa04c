/*
 * Lists sales bills from ClassStaticData.Sell.SellListDS in a read-only grid and opens
 * FormInputSell as a modal dialog to add a sale, add a return or edit the selected bill. After
 * each dialog closes, RefreshList reloads the whole list from the shared data and reselects the
 * bill the dialog last worked on.
 */
using System;
using System.Data;
using System.Windows.Forms;

using ClassLibraryData;

namespace ClassLibraryMerchandiseOperation.Sell
{
    /// <summary>
    /// 销售单列表（ClassStaticData.Sell.SellListDS），由此打开 FormInputSell 新增销售单、新增退货单或修改选中的销售单。
    /// </summary>
    public class FormSell : WinFormsUI.Docking.DockContent
    {
        private DataGridView dataGridViewSell;
        private Button buttonNewSell;
        private Button buttonNewReturn;
        private Button buttonModify;
        private FlowLayoutPanel panelButtons;

        public FormSell()
        {
            this.Name = "FormSell";
            this.Text = "销售";

            this.dataGridViewSell = new DataGridView();
            this.buttonNewSell = new Button();
            this.buttonNewReturn = new Button();
            this.buttonModify = new Button();
            this.panelButtons = new FlowLayoutPanel();

            this.dataGridViewSell.Name = "dataGridViewSell";
            this.dataGridViewSell.Dock = DockStyle.Fill;
            this.dataGridViewSell.ReadOnly = true;
            this.dataGridViewSell.AllowUserToAddRows = false;
            this.dataGridViewSell.AllowUserToDeleteRows = false;
            this.dataGridViewSell.MultiSelect = false;
            this.dataGridViewSell.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSell.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            this.buttonNewSell.Name = "buttonNewSell";
            this.buttonNewSell.Text = "新增销售单(&N)";
            this.buttonNewSell.AutoSize = true;
            this.buttonNewSell.Click += new EventHandler(this.buttonNewSell_Click);

            this.buttonNewReturn.Name = "buttonNewReturn";
            this.buttonNewReturn.Text = "新增退货单(&R)";
            this.buttonNewReturn.AutoSize = true;
            this.buttonNewReturn.Click += new EventHandler(this.buttonNewReturn_Click);

            this.buttonModify.Name = "buttonModify";
            this.buttonModify.Text = "修改销售单(&M)";
            this.buttonModify.AutoSize = true;
            this.buttonModify.Click += new EventHandler(this.buttonModify_Click);

            this.panelButtons.Dock = DockStyle.Top;
            this.panelButtons.AutoSize = true;
            this.panelButtons.Controls.Add(this.buttonNewSell);
            this.panelButtons.Controls.Add(this.buttonNewReturn);
            this.panelButtons.Controls.Add(this.buttonModify);

            this.ClientSize = new System.Drawing.Size(800, 500);
            // The Fill grid is added before the Top button panel, so the panel is docked first and
            // the grid takes only the remaining area.
            this.Controls.Add(this.dataGridViewSell);
            this.Controls.Add(this.panelButtons);
            this.Load += new EventHandler(this.FormSell_Load);
        }

        private void FormSell_Load(object sender, EventArgs e)
        {
            // Passes an empty id, so the first load does not ask for any particular bill to be
            // selected.
            RefreshList("");
        }

        /// <summary>
        /// 重新装载销售单列表，并选中指定的销售单。
        /// </summary>
        public void RefreshList(string SellID)
        {
            string strErrorInfo = "";
            // On a failed load the message is shown and the grid keeps whatever it was bound to
            // before.
            if (ClassStaticData.Sell.Load(ref strErrorInfo) == false)
            {
                ClassStaticData.ShowMessage(this, "装载销售单列表失败，请参考以下信息：\n\n" + strErrorInfo, "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            dataGridViewSell.DataSource = ClassStaticData.Sell.SellListDS.Tables[0];
            // The column format can only be set after binding, because the 销售日期 column is
            // generated from the bound table.
            dataGridViewSell.Columns["销售日期"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm";
            dataGridViewSell.AutoResizeColumns();
            int row = ClassStaticData.Sell.GetRowNumber(SellID);
            // A negative row number leaves the current row as the binding set it; otherwise making
            // the first cell of that row current selects the whole row and scrolls to it.
            if (row >= 0)
            {
                dataGridViewSell.CurrentCell = dataGridViewSell.Rows[row].Cells[0];
            }
        }

        private void OpenInputSell(FormInputSell formInputSell)
        {
            // ShowDialog blocks until the dialog closes, so the refresh below sees whatever it
            // saved. OperatingSellID is read before Dispose because a modally shown form is not
            // disposed on close and must be released here.
            formInputSell.ShowDialog(this);
            RefreshList(formInputSell.OperatingSellID);
            formInputSell.Dispose();
        }

        private void buttonNewSell_Click(object sender, EventArgs e)
        {
            OpenInputSell(new FormInputSell(this, "销售", ""));
        }

        private void buttonNewReturn_Click(object sender, EventArgs e)
        {
            OpenInputSell(new FormInputSell(this, "退货", ""));
        }

        private void buttonModify_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid has no rows, for example when the list is empty.
            if (dataGridViewSell.CurrentRow == null)
            {
                ClassStaticData.ShowMessage(this, "请先选择需要修改的销售单。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // This two-argument overload opens an existing bill by its 销售单编号, unlike the
            // three-argument calls that pass the kind "销售" or "退货" and an empty id.
            OpenInputSell(new FormInputSell(this, dataGridViewSell.CurrentRow.Cells["销售单编号"].Value.ToString()));
        }
    }
}
