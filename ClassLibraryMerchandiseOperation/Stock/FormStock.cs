/*
 * Lists stock and stock-return bills from ClassStaticData.Stock.StockListDS and opens
 * FormInputStock modally to add or edit one. The public AddDS, SelectRow, UpdateDS and DeleteStock
 * change the list in place. Row i of StockListDS.Tables[0] pairs with StockDetail[i], so each
 * method that adds, renames or removes a bill changes both at the same index, found through
 * GetRowNumber.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLibraryData;

namespace ClassLibraryMerchandiseOperation.Stock
{
    /// <summary>
    /// 进货单和退货单列表（ClassStaticData.Stock.StockListDS），由此打开 FormInputStock 新增进货单、新增退货单或修改选中的单据，
    /// 并可删除选中的单据。StockListDS 的第 i 行与 Stock.StockDetail[i] 对应。
    /// </summary>
    public class FormStock : WinFormsUI.Docking.DockContent
    {
        private DataGridView dataGridView;
        private Button buttonNewStock;
        private Button buttonNewReturn;
        private Button buttonModify;
        private Button buttonDelete;
        private Button buttonClose;
        private FlowLayoutPanel panelButtons;

        public FormStock()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Grid initialisation and layout are suspended while the controls are set up and resumed
        /// at the end. The Fill grid is added before the Bottom button panel, so the panel docks
        /// first.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView = new DataGridView();
            this.panelButtons = new FlowLayoutPanel();
            this.buttonNewStock = new Button();
            this.buttonNewReturn = new Button();
            this.buttonModify = new Button();
            this.buttonDelete = new Button();
            this.buttonClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();

            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.ReadOnly = true;
            this.dataGridView.MultiSelect = false;
            this.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dataGridView.Dock = DockStyle.Fill;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView_CellDoubleClick);

            this.panelButtons.Dock = DockStyle.Bottom;
            this.panelButtons.Height = 36;
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Controls.AddRange(new Control[] { this.buttonNewStock, this.buttonNewReturn, this.buttonModify, this.buttonDelete, this.buttonClose });

            SetButton(this.buttonNewStock, "buttonNewStock", "新增进货单(&N)", this.buttonNewStock_Click);
            SetButton(this.buttonNewReturn, "buttonNewReturn", "新增退货单(&R)", this.buttonNewReturn_Click);
            SetButton(this.buttonModify, "buttonModify", "修改(&M)", this.buttonModify_Click);
            SetButton(this.buttonDelete, "buttonDelete", "删除(&D)", this.buttonDelete_Click);
            SetButton(this.buttonClose, "buttonClose", "关闭(&C)", this.buttonClose_Click);

            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panelButtons);
            this.Font = new System.Drawing.Font("宋体", 9F);
            this.Name = "FormStock";
            this.Text = "进货";
            this.Load += new EventHandler(this.FormStock_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Shared by the five buttons to set name, caption, auto-size and Click handler.
        /// </summary>
        private static void SetButton(Button button, string name, string text, EventHandler click)
        {
            button.Name = name;
            button.Text = text;
            button.AutoSize = true;
            button.Click += click;
        }

        private void FormStock_Load(object sender, EventArgs e)
        {
            string ErrorMessage = "";
            // On a failed load the error is shown and the grid stays unbound.
            if (ClassStaticData.Stock.Load(ref ErrorMessage))
            {
                dataGridView.DataSource = ClassStaticData.Stock.StockListDS.Tables[0];
            }
            else
            {
                ClassStaticData.ShowMessage(this, ErrorMessage + "错误代码：0503140001。装载进货单列表失败。", "装载数据失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private string SelectedStockID()
        {
            // CurrentRow is null when nothing is selected, and the empty id tells callers so.
            if (dataGridView.CurrentRow == null)
                return "";
            // Reads the id from the bound DataRowView, so it comes from the data row rather than a
            // displayed cell.
            return ((DataRowView)dataGridView.CurrentRow.DataBoundItem)["进货单编号"].ToString();
        }

        /// <summary>
        /// Returns an index into StockListDS.Tables[0], which is also the index of the bill's
        /// StockDetail entry. Ids compare case-insensitively, and -1 means the bill is not listed.
        /// </summary>
        private int GetRowNumber(string StockID)
        {
            DataTable table = ClassStaticData.Stock.StockListDS.Tables[0];
            for (int i = 0; i < table.Rows.Count; i++)
            {
                if (table.Rows[i]["进货单编号"].ToString().ToUpper() == StockID.ToUpper())
                    return i;
            }
            return -1;
        }

        private void buttonNewStock_Click(object sender, EventArgs e)
        {
            new FormInputStock(this, "进货", "").ShowDialog(this);
        }

        private void buttonNewReturn_Click(object sender, EventArgs e)
        {
            new FormInputStock(this, "退货", "").ShowDialog(this);
        }

        private void buttonModify_Click(object sender, EventArgs e)
        {
            string StockID = SelectedStockID();
            if (StockID == "")
            {
                ClassStaticData.ShowMessage(this, "请先选择需要修改的进货单。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Passing only the id opens the existing bill for editing, unlike the
            // kind-plus-empty-id calls for new bills.
            new FormInputStock(this, StockID).ShowDialog(this);
        }

        private void dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the column header row, which must not open an edit.
            if (e.RowIndex >= 0)
                buttonModify_Click(sender, e);
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            string StockID = SelectedStockID();
            if (StockID == "")
            {
                ClassStaticData.ShowMessage(this, "请先选择需要删除的进货单。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Deletion only proceeds after a Yes in the confirmation box.
            if (ClassStaticData.ShowMessage(this, "是否删除进货单 “" + StockID + "” 及其全部商品？", "请确认删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string ErrorMessage = "";
                if (!DeleteStock(StockID, ref ErrorMessage))
                {
                    ClassStaticData.ShowMessage(this, ErrorMessage + "错误代码：0503140002。删除进货单失败。", "删除失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 把刚保存的进货单加入列表（ClassStaticData.Stock.StockListDS 与 StockDetail 的同一行）。
        /// </summary>
        public void AddDS(string StockID)
        {
            string ErrorMessage = "";
            DataRow row = ClassStaticData.Stock.GetStockRow(StockID, ref ErrorMessage);
            // Nothing is added when the bill cannot be read or is already listed, so repeated
            // calls never duplicate it. Otherwise the row and a new ClassStockDetail for its id
            // are appended together, keeping their indexes paired.
            if (row != null && GetRowNumber(StockID) < 0)
            {
                ClassStaticData.Stock.StockListDS.Tables[0].ImportRow(row);
                ClassStaticData.Stock.StockDetail.Add(new ClassLibraryOperation.Stock.ClassStockDetail(row["进货单编号"].ToString()));
            }
        }

        /// <summary>
        /// 在列表中选中指定的进货单。
        /// </summary>
        public void SelectRow(string StockID)
        {
            // Compares through each row's bound DataRowView, case-insensitively; an id not shown
            // leaves the current cell unchanged.
            foreach (DataGridViewRow gridRow in dataGridView.Rows)
            {
                if (((DataRowView)gridRow.DataBoundItem)["进货单编号"].ToString().ToUpper() == StockID.ToUpper())
                {
                    dataGridView.CurrentCell = gridRow.Cells[0];
                    return;
                }
            }
        }

        /// <summary>
        /// 用修改后的表头更新列表中的进货单。
        /// </summary>
        public void UpdateDS(string OldStockID, string StockID, DateTime StockDate, string Category, string Vendor, decimal Money, string SettledState, decimal PaiedMoney, string Account, string Staff, string Memo)
        {
            // Looked up by the old id because the header may carry a changed bill number; an
            // unlisted bill is ignored.
            int i = GetRowNumber(OldStockID);
            if (i < 0)
                return;
            DataRow row = ClassStaticData.Stock.StockListDS.Tables[0].Rows[i];
            row["进货单编号"] = StockID;
            // The date is stored as text in yyyy-MM-dd HH:mm:ss form.
            row["进货日期"] = StockDate.ToString("yyyy-MM-dd HH:mm:ss");
            row["业务类型"] = Category;
            row["供货商"] = Vendor;
            row["总金额"] = Money;
            row["结算状态"] = SettledState;
            row["付款金额"] = PaiedMoney;
            row["货款支出账户"] = Account;
            row["经手人"] = Staff;
            row["备注"] = Memo;
            ((ClassLibraryOperation.Stock.ClassStockDetail)ClassStaticData.Stock.StockDetail[i]).StockID = StockID;
        }

        /// <summary>
        /// 删除进货单的表头和全部商品，并从列表中移除。
        /// </summary>
        public bool DeleteStock(string StockID, ref string ErrorMessage)
        {
            // The list is only touched after Stock.Delete succeeds. A bill missing from the list
            // still counts as deleted; otherwise its row and StockDetail entry are removed at the
            // same index.
            if (!ClassStaticData.Stock.Delete(StockID, ref ErrorMessage))
                return false;
            int i = GetRowNumber(StockID);
            if (i >= 0)
            {
                ClassStaticData.Stock.StockListDS.Tables[0].Rows.RemoveAt(i);
                ClassStaticData.Stock.StockDetail.RemoveAt(i);
            }
            return true;
        }
    }
}
