/*
 * Lists the stock-check sheets of one mode, open-door or closed-door, from the shared
 * ClassStaticData.CheckStorage data and drives work on them. On load, CheckStorage.Load fills
 * CheckStorageListDS, and RefreshList shows its first table through a DataView filtered on 盘点类型 by
 * checkModeName. New and continue open FormInputCheckStorage2 modally with this form and either an
 * empty ID or the selected sheet ID. Booking asks for confirmation, then calls CheckStorage.Book.
 * The public AddDS, SelectRow and ShowReport keep the list in step and show a result report.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryData;

namespace ClassLibraryMerchandiseOperation.MerchandiseStorage
{
    /// <summary>
    /// 盘点表列表，mode 0 为开门盘点，1 为关门盘点；由此打开 FormInputCheckStorage2 新建或继续盘点，
    /// 并可把盘点结果记账（盈亏数量记入库存）。主窗体按 Name 和 Tag（"开门模式"/"关门模式"）查找已打开的窗口。
    /// </summary>
    public class FormCheckStorage : WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// 0：开门盘点 1：关门盘点
        /// </summary>
        private int checkMode = 0;
        /// <summary>
        /// Serves as the value filtered on in the 盘点类型 column and as the report's 盘点类型 parameter,
        /// so it must match the stored text exactly.
        /// </summary>
        private string checkModeName = "开门盘点";
        private DataGridView dataGridViewCheckStorage;
        private Button buttonNew;
        private Button buttonOpen;
        private Button buttonBook;
        private Button buttonQuit;
        private DataView checkStorageView;

        public FormCheckStorage(int mode)
        {
            checkMode = mode;
            this.Name = "FormCheckStorage";
            // Only 0 means open-door; any other mode value gets the closed-door tag, caption and
            // filter name.
            if (mode == 0)
            {
                this.Tag = "开门模式";
                this.Text = "开门盘点";
            }
            else
            {
                this.Tag = "关门模式";
                this.Text = "关门盘点";
                checkModeName = "关门盘点";
            }
            InitializeComponent();
        }

        /// <summary>
        /// The four buttons sit in a row at x = 152 + i*105, that is 152, 257, 362 and 467. Each is
        /// 100 wide with a 5-pixel gap, so the last ends at 567 inside the 584-wide client area.
        /// The Bottom|Right anchor keeps the row in that corner on resize.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridViewCheckStorage = new DataGridView();
            this.buttonNew = new Button();
            this.buttonOpen = new Button();
            this.buttonBook = new Button();
            this.buttonQuit = new Button();
            this.SuspendLayout();

            this.dataGridViewCheckStorage.AllowUserToAddRows = false;
            this.dataGridViewCheckStorage.AllowUserToDeleteRows = false;
            this.dataGridViewCheckStorage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewCheckStorage.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewCheckStorage.Location = new Point(12, 12);
            this.dataGridViewCheckStorage.MultiSelect = false;
            this.dataGridViewCheckStorage.Name = "dataGridViewCheckStorage";
            this.dataGridViewCheckStorage.ReadOnly = true;
            this.dataGridViewCheckStorage.RowHeadersVisible = false;
            this.dataGridViewCheckStorage.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewCheckStorage.Size = new Size(560, 330);
            this.dataGridViewCheckStorage.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewCheckStorage_CellDoubleClick);

            Button[] Buttons = { buttonNew, buttonOpen, buttonBook, buttonQuit };
            string[] Names = { "buttonNew", "buttonOpen", "buttonBook", "buttonQuit" };
            string[] Texts = { "新建盘点表(&N)", "继续盘点(&O)", "记账(&J)", "退出(&Q)" };
            for (int i = 0; i < Buttons.Length; i++)
            {
                Buttons[i].Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                Buttons[i].Location = new Point(152 + i * 105, 352);
                Buttons[i].Name = Names[i];
                Buttons[i].Size = new Size(100, 25);
                Buttons[i].Text = Texts[i];
                this.Controls.Add(Buttons[i]);
            }
            this.buttonNew.Click += new EventHandler(this.buttonNew_Click);
            this.buttonOpen.Click += new EventHandler(this.buttonOpen_Click);
            this.buttonBook.Click += new EventHandler(this.buttonBook_Click);
            this.buttonQuit.Click += new EventHandler(this.buttonQuit_Click);

            this.ClientSize = new Size(584, 389);
            this.Controls.Add(this.dataGridViewCheckStorage);
            this.Load += new EventHandler(this.FormCheckStorage_Load);
            this.ResumeLayout(false);
        }

        private void FormCheckStorage_Load(object sender, EventArgs e)
        {
            string ErrorString = "";
            // The list is shown only after a successful load; on failure the grid stays empty and
            // the error text is shown.
            if (ClassStaticData.CheckStorage.Load(ref ErrorString))
            {
                RefreshList();
            }
            else
            {
                ClassStaticData.ShowMessage(this, ErrorString, "装载盘点表列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 列表显示 CheckStorageListDS 中本模式的盘点表。
        /// </summary>
        private void RefreshList()
        {
            // Builds a new view over the shared table on every call, so the grid always shows the
            // current CheckStorageListDS.Tables[0].
            checkStorageView = new DataView(ClassStaticData.CheckStorage.CheckStorageListDS.Tables[0]);
            // For closed-door mode the filter reads 盘点类型 = '关门盘点'.
            checkStorageView.RowFilter = "盘点类型 = '" + checkModeName + "'";
            dataGridViewCheckStorage.DataSource = checkStorageView;
        }

        /// <summary>
        /// 把刚保存的盘点表（ClassStaticData.CheckStorage.CheckStorageListDS 中的行）加入列表。
        /// </summary>
        public void AddDS(string CheckStorageID)
        {
            // 列表是 CheckStorageListDS 的视图，Add 已经加入了这一行；列表在别处重新装载过时再建视图。
            if (checkStorageView == null || checkStorageView.Table != ClassStaticData.CheckStorage.CheckStorageListDS.Tables[0])
            {
                RefreshList();
            }
        }

        /// <summary>
        /// 在列表中选中指定的盘点表。
        /// </summary>
        public void SelectRow(string CheckStorageID)
        {
            for (int Row = 0; Row < dataGridViewCheckStorage.RowCount; Row++)
            {
                // The comparison ignores surrounding spaces and letter case, so a stored ' ab01 '
                // matches 'AB01'. The first match becomes the current cell and ends the loop; with
                // no match, the current cell stays as it was.
                if (dataGridViewCheckStorage["盘点表编号", Row].Value.ToString().Trim().ToUpper() == CheckStorageID.Trim().ToUpper())
                {
                    dataGridViewCheckStorage.CurrentCell = dataGridViewCheckStorage["盘点表编号", Row];
                    break;
                }
            }
        }

        /// <summary>
        /// 显示盘点结果报表（每种商品的账面数量、盘点数量、盈亏数量）。
        /// </summary>
        public void ShowReport(string CheckStorageID, string Warehouse, string CheckStorageDate, string Staff, DataSet CheckStorageDetailDS)
        {
            DataTable Result = new DataTable("盘点结果");
            Result.Columns.Add("商品名称", typeof(string));
            Result.Columns.Add("计量单位", typeof(string));
            Result.Columns.Add("账面数量", typeof(decimal));
            Result.Columns.Add("盘点数量", typeof(decimal));
            Result.Columns.Add("盈亏数量", typeof(decimal));
            Result.Columns.Add("记账状态", typeof(string));
            // With no detail table the report still opens, over an empty result table.
            if (CheckStorageDetailDS.Tables.Count > 0)
            {
                // An empty filter selects every row, and the sort string orders them by 商品名称
                // ascending.
                foreach (DataRow Row in CheckStorageDetailDS.Tables[0].Select("", "商品名称 ASC"))
                {
                    Result.Rows.Add(Row["商品名称"], Row["计量单位"], Row["账面数量"], Row["盘点数量"], Row["盈亏数量"], Row["记账状态"]);
                }
            }
            Microsoft.Reporting.WinForms.ReportParameter[] Parameters = {
                new Microsoft.Reporting.WinForms.ReportParameter("编制单位", ClassStaticData.SystemParameter.CompanyName),
                new Microsoft.Reporting.WinForms.ReportParameter("盘点类型", checkModeName),
                new Microsoft.Reporting.WinForms.ReportParameter("单号", CheckStorageID),
                new Microsoft.Reporting.WinForms.ReportParameter("仓库", Warehouse),
                new Microsoft.Reporting.WinForms.ReportParameter("盘点日期", CheckStorageDate),
                new Microsoft.Reporting.WinForms.ReportParameter("经手人", Staff) };
            FormCheckStorageReport Window = new FormCheckStorageReport(Parameters, Result);
            Window.ShowDialog();
        }

        /// <summary>
        /// Returns an empty string after warning the user when no row is current; callers treat
        /// empty as nothing to do.
        /// </summary>
        private string SelectedCheckStorageID()
        {
            if (dataGridViewCheckStorage.CurrentRow == null)
            {
                ClassStaticData.ShowMessage(this, "请先选择一张盘点表。", "操作无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return "";
            }
            return dataGridViewCheckStorage["盘点表编号", dataGridViewCheckStorage.CurrentRow.Index].Value.ToString();
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            // An empty ID is passed for a new sheet, the same value SelectedCheckStorageID returns
            // when nothing is chosen.
            FormInputCheckStorage2 Window = new FormInputCheckStorage2(checkMode, this, "");
            Window.ShowDialog(this);
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            string CheckStorageID = SelectedCheckStorageID();
            if (CheckStorageID != "")
            {
                FormInputCheckStorage2 Window = new FormInputCheckStorage2(checkMode, this, CheckStorageID);
                Window.ShowDialog(this);
            }
        }

        private void dataGridViewCheckStorage_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks arrive with RowIndex -1 and are ignored.
            if (e.RowIndex >= 0)
            {
                buttonOpen_Click(sender, e);
            }
        }

        /// <summary>
        /// 记账：把选中盘点表中尚未记账的商品的盈亏数量记入库存。
        /// </summary>
        private void buttonBook_Click(object sender, EventArgs e)
        {
            string CheckStorageID = SelectedCheckStorageID();
            if (CheckStorageID == "")
            {
                return;
            }
            if (ClassStaticData.ShowMessage(this, "记账会把盘点表 “" + CheckStorageID + "” 中尚未记账的商品的盈亏数量记入库存（盘盈入库、盘亏出库），" +
                "记账后库存数量即为盘点数量。\n\n您是否要记账？", "请确认记账", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            string ErrorString = "";
            // Book's result has three cases: negative means failure with ErrorString set, zero
            // means no unbooked items, and a positive number is the count of merchandise kinds
            // booked.
            int Count = ClassStaticData.CheckStorage.Book(CheckStorageID, ref ErrorString);
            if (Count < 0)
            {
                ClassStaticData.ShowMessage(this, ErrorString, "记账失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (Count == 0)
            {
                ClassStaticData.ShowMessage(this, "盘点表 “" + CheckStorageID + "” 中没有尚未记账的商品。", "记账", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                ClassStaticData.ShowMessage(this, "记账成功，共记账 " + Count.ToString() + " 种商品。", "记账", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void buttonQuit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
