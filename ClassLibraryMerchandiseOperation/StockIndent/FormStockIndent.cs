/*
 * Lists saved purchase orders in the upper grid and shows the goods of the selected order below.
 * When another function leaves the shared token ClassStaticData.NextFunction set to "开进货订单",
 * TakeNextFunction runs on load or on activation and takes over the handed rows as an unsaved
 * order in newIndentDetail. While that field is non-null, the detail grid is editable and Save is
 * enabled, but selecting an order does not replace the details and no stock bill can be made.
 * Saving or refreshing clears the field. Generating a stock bill registers it in the shared Stock
 * lists, opens FormInputStock modally, and then reloads the order list.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ClassLibraryMerchandiseOperation.StockIndent
{
    /// <summary>
    /// 进货订货：订单列表（上）和所选订单的商品（下）。库存预警经 ClassStaticData.NextFunction（"开进货订单"）、
    /// NextFunctionValueObject（待补货的行）和 ChoosedBargainerName（供货商）转来新订单，保存订货单后列入订单；
    /// 生成进货单把所选订单变为进货单，并在 FormInputStock 中打开它。
    /// </summary>
    public class FormStockIndent : WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// 从本窗口打开的 FormInputStock 保存了进货单时为 true。
        /// </summary>
        public bool stockSaved = false;

        private DataGridView dataGridViewIndent;
        private DataGridView dataGridViewDetail;
        private Label labelVendor;
        private ComboBox comboBoxVendor;
        private Button buttonSave;
        private Button buttonStock;
        private Button buttonRefresh;
        private Button buttonClose;
        private SplitContainer splitContainer;
        private Panel panelButtons;

        /// <summary>
        /// Filled by ref in LoadIndentList; its first table is the upper grid's data source.
        /// </summary>
        private DataSet indentListDS = new DataSet();

        /// <summary>
        /// 库存预警转来、尚未保存的新订单的商品（商品内码, 商品名称, 仓库, 订货数量）；没有时为 null。
        /// </summary>
        private DataTable newIndentDetail = null;

        public FormStockIndent()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fill controls are added before Top ones because WinForms docks controls in reverse order
        /// of addition. This puts the label above the combo box, and the button bar above the split
        /// container.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer = new SplitContainer();
            this.dataGridViewIndent = new DataGridView();
            this.dataGridViewDetail = new DataGridView();
            this.labelVendor = new Label();
            this.comboBoxVendor = new ComboBox();
            this.panelButtons = new Panel();
            this.buttonSave = new Button();
            this.buttonStock = new Button();
            this.buttonRefresh = new Button();
            this.buttonClose = new Button();

            this.dataGridViewIndent.Dock = DockStyle.Fill;
            this.dataGridViewIndent.Name = "dataGridViewIndent";
            this.dataGridViewIndent.ReadOnly = true;
            this.dataGridViewIndent.AllowUserToAddRows = false;
            this.dataGridViewIndent.AllowUserToDeleteRows = false;
            this.dataGridViewIndent.MultiSelect = false;
            this.dataGridViewIndent.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewIndent.SelectionChanged += new EventHandler(this.dataGridViewIndent_SelectionChanged);

            this.labelVendor.Dock = DockStyle.Top;
            this.labelVendor.Height = 20;
            this.labelVendor.Text = "供货商：";
            this.comboBoxVendor.Dock = DockStyle.Top;
            this.comboBoxVendor.Name = "comboBoxVendor";
            this.dataGridViewDetail.Dock = DockStyle.Fill;
            this.dataGridViewDetail.Name = "dataGridViewDetail";
            this.dataGridViewDetail.AllowUserToAddRows = false;
            this.dataGridViewDetail.AllowUserToDeleteRows = false;
            this.dataGridViewDetail.DataError += new DataGridViewDataErrorEventHandler(this.dataGridViewDetail_DataError);

            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.Orientation = Orientation.Horizontal;
            this.splitContainer.Panel1.Controls.Add(this.dataGridViewIndent);
            this.splitContainer.Panel2.Controls.Add(this.dataGridViewDetail);
            this.splitContainer.Panel2.Controls.Add(this.comboBoxVendor);
            this.splitContainer.Panel2.Controls.Add(this.labelVendor);

            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Text = "保存订货单(&S)";
            this.buttonSave.Width = 110;
            this.buttonSave.Location = new System.Drawing.Point(6, 6);
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            this.buttonStock.Name = "buttonStock";
            this.buttonStock.Text = "生成进货单(&J)";
            this.buttonStock.Width = 110;
            this.buttonStock.Location = new System.Drawing.Point(122, 6);
            this.buttonStock.Click += new EventHandler(this.buttonStock_Click);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Text = "刷新(&R)";
            this.buttonRefresh.Location = new System.Drawing.Point(238, 6);
            this.buttonRefresh.Click += new EventHandler(this.buttonRefresh_Click);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Text = "关闭(&Q)";
            this.buttonClose.Location = new System.Drawing.Point(319, 6);
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            this.panelButtons.Dock = DockStyle.Top;
            this.panelButtons.Height = 36;
            this.panelButtons.Controls.AddRange(new Control[] { this.buttonSave, this.buttonStock, this.buttonRefresh, this.buttonClose });

            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.panelButtons);
            this.Name = "FormStockIndent";
            this.Text = "进货订货";
            this.Load += new EventHandler(this.FormStockIndent_Load);
            this.Activated += new EventHandler(this.FormStockIndent_Activated);
        }

        private void FormStockIndent_Load(object sender, EventArgs e)
        {
            string errorMessage = "";
            // On failure only a message is shown; the order list still loads and the combo box
            // stays empty.
            if (ClassLibraryData.ClassStaticData.Bargainer.LoadIncremental(ClassLibraryData.ClassStaticData.LocalCacheConnectionString, "是", "否", "否", "否", ref errorMessage))
            {
                ClassLibraryData.ClassStaticData.Bargainer.FillComboBox(ref this.comboBoxVendor, 1);
            }
            else
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, errorMessage, "装载供货商列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // The list is bound before TakeNextFunction so that its ClearSelection acts on the
            // bound rows.
            LoadIndentList();
            TakeNextFunction();
        }

        /// <summary>
        /// 窗口已打开时，库存预警只激活它，所以每次激活都看一看有没有转来的订单。
        /// </summary>
        private void FormStockIndent_Activated(object sender, EventArgs e)
        {
            TakeNextFunction();
        }

        private void TakeNextFunction()
        {
            // Only this exact token is acted on; any other value leaves the form unchanged.
            if (ClassLibraryData.ClassStaticData.NextFunction != "开进货订单")
            {
                return;
            }
            // The token and its rows are cleared before use, so a later activation does not take
            // the same rows a second time.
            ClassLibraryData.ClassStaticData.NextFunction = "";
            // Each handed row must carry the columns 商品内码, 商品名称, 仓库 and 待补数量.
            DataRow[] rows = (DataRow[])ClassLibraryData.ClassStaticData.NextFunctionValueObject;
            ClassLibraryData.ClassStaticData.NextFunctionValueObject = null;

            // A new table replaces any earlier unsaved order without warning.
            newIndentDetail = new DataTable("新订货单");
            newIndentDetail.Columns.Add("商品内码", typeof(string));
            newIndentDetail.Columns.Add("商品名称", typeof(string));
            newIndentDetail.Columns.Add("仓库", typeof(string));
            newIndentDetail.Columns.Add("订货数量", typeof(decimal));
            foreach (DataRow row in rows)
            {
                // The shortfall becomes the proposed order quantity; for example, 待补数量 12 gives
                // 订货数量 12, which the user can then edit.
                newIndentDetail.Rows.Add(row["商品内码"].ToString(), row["商品名称"].ToString(), row["仓库"].ToString(), Convert.ToDecimal(row["待补数量"]));
            }
            // Nothing stays selected in the list, so it cannot look like the owner of these
            // details; SelectionChanged returns early while newIndentDetail is set.
            this.dataGridViewIndent.ClearSelection();
            this.comboBoxVendor.Enabled = true;
            // The vendor is only proposed; the combo box stays editable.
            this.comboBoxVendor.Text = ClassLibraryData.ClassStaticData.ChoosedBargainerName;
            // Only 订货数量 is left editable; the code column is hidden and name and warehouse are
            // locked.
            this.dataGridViewDetail.ReadOnly = false;
            this.dataGridViewDetail.DataSource = newIndentDetail;
            this.dataGridViewDetail.Columns["商品内码"].Visible = false;
            this.dataGridViewDetail.Columns["商品名称"].ReadOnly = true;
            this.dataGridViewDetail.Columns["仓库"].ReadOnly = true;
            this.buttonSave.Enabled = true;
        }

        private void LoadIndentList()
        {
            string errorMessage = "";
            if (ClassLibraryOperation.StockIndent.ClassStockIndent.LoadStockIndentList(ref indentListDS, ref errorMessage))
            {
                this.dataGridViewIndent.DataSource = indentListDS.Tables[0];
            }
            else
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, errorMessage, "装载进货订单列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Save stays enabled only while an unsaved order exists; after a save or refresh this
            // turns it off.
            this.buttonSave.Enabled = newIndentDetail != null;
        }

        /// <summary>
        /// 选中一张订单时显示其商品（只读）；转来的新订单在保存之前只能保存或刷新放弃。
        /// </summary>
        private void dataGridViewIndent_SelectionChanged(object sender, EventArgs e)
        {
            // The second test keeps a pending new order in the detail grid when the list selection
            // changes.
            if (this.dataGridViewIndent.SelectedRows.Count == 0 || newIndentDetail != null)
            {
                return;
            }
            // The item is a DataRowView because the grid is bound to a DataTable.
            DataRowView row = (DataRowView)this.dataGridViewIndent.SelectedRows[0].DataBoundItem;
            string errorMessage = "";
            DataSet detailDS = new DataSet();
            // On failure the previously shown details stay in place.
            if (ClassLibraryOperation.StockIndent.ClassStockIndent.LoadStockIndentDetail(row["进货订单编号"].ToString(), ref detailDS, ref errorMessage))
            {
                this.comboBoxVendor.Text = row["供货商"].ToString();
                // Saved orders are view-only here: vendor and quantities cannot be changed.
                this.comboBoxVendor.Enabled = false;
                this.dataGridViewDetail.ReadOnly = true;
                this.dataGridViewDetail.DataSource = detailDS.Tables[0];
                this.dataGridViewDetail.Columns["商品内码"].Visible = false;
            }
            else
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, errorMessage, "装载进货订单商品失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void dataGridViewDetail_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Only 订货数量 is editable, so every conversion error comes from that column.
            ClassLibraryData.ClassStaticData.ShowMessage(this, "您输入的“订货数量”不是有效的数字！请重新输入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (newIndentDetail == null)
            {
                return;
            }
            // Commits the cell still being edited into newIndentDetail, otherwise the last typed
            // quantity would not be saved.
            this.dataGridViewDetail.EndEdit();
            string vendor = this.comboBoxVendor.Text.Trim();
            // Both a blank text and this prompt text count as no vendor.
            if (vendor == "" || vendor == "- 请输入或选择 -")
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, "必须选择订货单的供货商！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            ClassLibraryUserInfo.ClassUserInfo userInfo = new ClassLibraryUserInfo.ClassUserInfo(ClassLibraryData.ClassStaticData.SystemParameter.UserInfoString);
            string indentID = "";
            string errorMessage = "";
            // The server time becomes the order date and the current staff name is recorded; the
            // new order number comes back in indentID.
            if (ClassLibraryOperation.StockIndent.ClassStockIndent.AddStockIndent(ClassLibraryData.ClassStaticData.GetServerDateTime(), vendor, userInfo.StaffName, "", newIndentDetail, ref indentID, ref errorMessage))
            {
                // The field is cleared before reloading, so Save is disabled and the selection
                // made by SelectRow loads the saved details.
                newIndentDetail = null;
                LoadIndentList();
                SelectRow(indentID);
            }
            else
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, errorMessage, "保存进货订单失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Clears the selection, then selects the row whose 进货订单编号 matches; if none matches,
        /// nothing stays selected. Selecting a row raises SelectionChanged, which loads that
        /// order's goods.
        /// </summary>
        private void SelectRow(string indentID)
        {
            this.dataGridViewIndent.ClearSelection();
            foreach (DataGridViewRow row in this.dataGridViewIndent.Rows)
            {
                if (row.Cells["进货订单编号"].Value.ToString() == indentID)
                {
                    row.Selected = true;
                }
            }
        }

        /// <summary>
        /// 所选订单尚未生成进货单时生成进货单，然后在 FormInputStock 中打开该进货单。进货单一生成就已记入
        /// 供货商往来，所以以 isModify 打开。
        /// </summary>
        private void buttonStock_Click(object sender, EventArgs e)
        {
            if (newIndentDetail != null || this.dataGridViewIndent.SelectedRows.Count == 0)
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, "请先选择一张已保存的进货订单。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DataRowView row = (DataRowView)this.dataGridViewIndent.SelectedRows[0].DataBoundItem;
            string indentID = row["进货订单编号"].ToString();
            // An empty 进货单编号 means no bill exists yet (ToString of DBNull gives ""); an existing
            // bill is reopened rather than created again.
            string stockID = row["进货单编号"].ToString();
            string errorMessage = "";
            if (stockID == "")
            {
                if (!ClassLibraryOperation.StockIndent.ClassStockIndent.CreateStockBill(indentID, ClassLibraryData.ClassStaticData.GetServerDateTime(), ref stockID, ref errorMessage))
                {
                    ClassLibraryData.ClassStaticData.ShowMessage(this, errorMessage, "生成进货单失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            // The bill must be registered in the shared Stock lists before FormInputStock can open
            // it.
            if (!AddToStockList(stockID, ref errorMessage))
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, errorMessage, "装载进货单失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Reset before the dialog, so after it closes the field tells only whether this dialog
            // saved.
            stockSaved = false;
            ClassLibraryMerchandiseOperation.Stock.FormInputStock formInputStock = new ClassLibraryMerchandiseOperation.Stock.FormInputStock(this, stockID, true);
            // ShowDialog blocks until the bill form closes; the list is then reloaded so the order
            // shows its bill number, and the same order is reselected.
            formInputStock.ShowDialog(this);
            formInputStock.Dispose();
            LoadIndentList();
            SelectRow(indentID);
        }

        /// <summary>
        /// FormInputStock 只打开 Stock.StockListDS 中的进货单，明细对象在 Stock.StockDetail 的同一位置。
        /// </summary>
        private bool AddToStockList(string stockID, ref string errorMessage)
        {
            try
            {
                // If no 进货单 row matches, Rows[0] below throws and the catch returns false with
                // that message.
                DataSet headDS = ClassLibraryData.ClassDataBase.Query(ClassLibraryData.ClassStaticData.LocalConnectionString, "select * from 进货单 where 进货单编号 = @p0", stockID);
                ClassLibraryData.ClassStock stock = ClassLibraryData.ClassStaticData.Stock;
                // On first use the list takes the head table's schema without rows, and the detail
                // list is emptied so list rows and detail objects start aligned at index zero.
                if (stock.StockListDS.Tables.Count == 0)
                {
                    stock.StockListDS = headDS.Clone();
                    stock.StockDetail.Clear();
                }
                DataTable stockList = stock.StockListDS.Tables[0];
                // A bill already in the list has its row values refreshed in place; no second
                // detail object is added.
                for (int i = 0; i < stockList.Rows.Count; i++)
                {
                    if (stockList.Rows[i]["进货单编号"].ToString() == stockID)
                    {
                        stockList.Rows[i].ItemArray = headDS.Tables[0].Rows[0].ItemArray;
                        return true;
                    }
                }
                // The row is appended and its detail object is added at the same index, keeping
                // the two lists aligned.
                stockList.ImportRow(headDS.Tables[0].Rows[0]);
                stock.StockDetail.Add(new ClassLibraryOperation.Stock.ClassStockDetail(stockID));
                return true;
            }
            catch (Exception ex)
            {
                errorMessage += ex.Message + "\n";
                return false;
            }
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            // Discards any unsaved order without asking; LoadIndentList then disables Save.
            newIndentDetail = null;
            this.dataGridViewDetail.DataSource = null;
            LoadIndentList();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
