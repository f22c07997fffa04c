using System;
using System.Windows.Forms;
using ClassLibraryData;

namespace ClassLibraryMerchandiseOperation.Stock
{
    /// <summary>
    /// 进货单和退货单列表，由此打开 FormInputStock。列表和按钮由 issue 6 完成。
    /// （issue 10 只做了查看已有进货单所需的部分：装载列表、“查看/修改”。）
    /// </summary>
    public class FormStock : WinFormsUI.Docking.DockContent
    {
        private DataGridView dataGridView;
        private Button buttonModify;

        public FormStock()
        {
            this.dataGridView = new DataGridView();
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.Dock = DockStyle.Fill;
            this.dataGridView.ReadOnly = true;
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.MultiSelect = false;
            this.dataGridView.DoubleClick += new EventHandler(this.buttonModify_Click);
            this.buttonModify = new Button();
            this.buttonModify.Name = "buttonModify";
            this.buttonModify.Text = "查看/修改(&M)";
            this.buttonModify.Dock = DockStyle.Bottom;
            this.buttonModify.Click += new EventHandler(this.buttonModify_Click);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.buttonModify);
            this.Load += new EventHandler(this.FormStock_Load);
            this.Name = "FormStock";
            this.Text = "进货";
        }

        private void FormStock_Load(object sender, EventArgs e)
        {
            try
            {
                ClassStaticData.Stock.StockListDS = ClassDataBase.Query(ClassStaticData.LocalConnectionString, "select * from 进货单 order by 进货日期 desc");
            }
            catch (Exception ex)
            {
                ClassStaticData.ShowMessage(this, ex.Message, "装载进货单列表失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            ClassStaticData.Stock.StockDetail.Clear();
            foreach (System.Data.DataRow row in ClassStaticData.Stock.StockListDS.Tables[0].Rows)
            {
                ClassStaticData.Stock.StockDetail.Add(new ClassLibraryOperation.Stock.ClassStockDetail(row["进货单编号"].ToString()));
            }
            dataGridView.DataSource = ClassStaticData.Stock.StockListDS.Tables[0];
        }

        private void buttonModify_Click(object sender, EventArgs e)
        {
            if (dataGridView.CurrentRow == null)
            {
                return;
            }
            FormInputStock formInputStock = new FormInputStock(this, dataGridView.CurrentRow.Cells["进货单编号"].Value.ToString());
            formInputStock.ShowDialog(this);
        }

        /// <summary>
        /// 把刚保存的进货单加入列表（ClassStaticData.Stock.StockListDS 与 StockDetail 的同一行）。
        /// </summary>
        public void AddDS(string StockID)
        {
            throw new NotImplementedException("issue 6");
        }

        /// <summary>
        /// 在列表中选中指定的进货单。
        /// </summary>
        public void SelectRow(string StockID)
        {
            throw new NotImplementedException("issue 6");
        }

        /// <summary>
        /// 用修改后的表头更新列表中的进货单。
        /// </summary>
        public void UpdateDS(string OldStockID, string StockID, DateTime StockDate, string Category, string Vendor, decimal Money, string SettledState, decimal PaiedMoney, string Account, string Staff, string Memo)
        {
            throw new NotImplementedException("issue 6");
        }

        /// <summary>
        /// 删除进货单的表头和全部商品，并从列表中移除。
        /// </summary>
        public bool DeleteStock(string StockID, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 6");
        }
    }
}
