/*
 * Modal list of product and member-level pairs with their member prices. RefreshList first loads
 * the shared member-price cache, then fills the local DataSet the grid is bound to. Set Price, or
 * a double-click on a data row, passes the selected row's values to the price input dialog; on OK
 * it refreshes and restores the row by position. View opens the price list for the selected row's
 * product internal code.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryCommon;

namespace ClassLibraryBaseInfo.Member
{
    /// <summary>
    /// 设置商品会员价：列出有效商品与各会员等级（即客户等级）的组合和已设置的会员价；
    /// “设置会员价”打开 FormInputMerchandiseMemberPrice2，“查看会员价”打开 FormMemberPriceMerchandise。
    /// </summary>
    public class FormSetMerchandiseMemberPrice : System.Windows.Forms.Form
    {
        private DataSet DS = new DataSet();
        private DataGridView dataGridViewList;
        private Button buttonSetPrice;
        private Button buttonView;
        private Button buttonClose;

        public FormSetMerchandiseMemberPrice()
        {
            InitializeComponent();
            this.Name = "FormSetMerchandiseMemberPrice";
            this.Text = "设置商品会员价";
        }

        private void InitializeComponent()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Top;
            panel.Height = 36;
            buttonSetPrice = ClassInterface.NewButton(panel, "buttonSetPrice", "设置会员价&S", 100, buttonSetPrice_Click);
            buttonView = ClassInterface.NewButton(panel, "buttonView", "查看会员价&V", 100, buttonView_Click);
            buttonClose = ClassInterface.NewButton(panel, "buttonClose", "关闭&Q", 100, buttonClose_Click);
            Label labelTip = new Label();
            labelTip.Text = "会员等级即客户等级，在业务往来单位的“客户等级”中设置。";
            labelTip.AutoSize = true;
            labelTip.Margin = new Padding(12, 9, 3, 3);
            panel.Controls.Add(labelTip);

            dataGridViewList = new DataGridView();
            dataGridViewList.Name = "dataGridViewList";
            dataGridViewList.Dock = DockStyle.Fill;
            dataGridViewList.ReadOnly = true;
            dataGridViewList.AllowUserToAddRows = false;
            dataGridViewList.AllowUserToDeleteRows = false;
            dataGridViewList.MultiSelect = false;
            dataGridViewList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewList.AutoGenerateColumns = false;
            dataGridViewList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            foreach (string column in new string[] { "商品编号", "商品名称", "零售价", "最低售价", "会员等级", "会员价" })
            {
                dataGridViewList.Columns.Add(ClassInterface.NewColumn(column, column));
            }
            dataGridViewList.CellDoubleClick += delegate (object sender, DataGridViewCellEventArgs e)
            {
                if (e.RowIndex >= 0)
                    buttonSetPrice_Click(sender, e);
            };

            this.ClientSize = new Size(760, 460);
            this.Controls.Add(dataGridViewList);
            this.Controls.Add(panel);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += FormSetMerchandiseMemberPrice_Load;
        }

        private void FormSetMerchandiseMemberPrice_Load(object sender, EventArgs e)
        {
            RefreshList();
        }

        /// <summary>
        /// 装载会员价（输入窗体按它判断新增还是修改）和商品×会员等级列表。
        /// </summary>
        private void RefreshList()
        {
            string ErrorMessage = "";
            // The && short-circuits, so the list is filled only after the cache loads; on failure
            // the grid keeps its previous binding.
            if (ClassStaticData.MemberPrice.Load(ref ErrorMessage) && ClassStaticData.MemberPrice.LoadMerchandiseMemberPriceList(ref DS, ref ErrorMessage))
            {
                dataGridViewList.DataSource = DS;
                dataGridViewList.DataMember = DS.Tables[0].TableName;
            }
            else
            {
                ErrorMessage += "装载商品会员价列表失败。\n";
                ClassStaticData.ShowMessage(this, ErrorMessage, "装载商品会员价列表失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private DataRow CurrentRow()
        {
            if (dataGridViewList.CurrentRow == null)
            {
                ClassStaticData.ShowMessage(this, "请先选择商品和会员等级。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            // The grid is bound to a DataSet table, so each bound item is a DataRowView whose Row
            // still holds columns not shown in the grid, such as 商品内码.
            return ((DataRowView)dataGridViewList.CurrentRow.DataBoundItem).Row;
        }

        /// <summary>
        /// A null database value becomes 0; for example a pair with no member price set opens the
        /// input dialog with 0.
        /// </summary>
        private static decimal Money(object value)
        {
            return value == DBNull.Value ? 0 : Convert.ToDecimal(value);
        }

        private void buttonSetPrice_Click(object sender, EventArgs e)
        {
            DataRow row = CurrentRow();
            if (row == null)
                return;
            // The row position is captured before the refresh and restored only if still in range.
            // For example, index 5 with 3 rows left restores nothing. Selection is restored by
            // position, not by product and level.
            int index = dataGridViewList.CurrentCellAddress.Y;
            FormInputMerchandiseMemberPrice2 f = new FormInputMerchandiseMemberPrice2(row["商品内码"].ToString(), row["商品名称"].ToString(),
                Money(row["零售价"]), Money(row["最低售价"]), row["会员等级"].ToString(), Money(row["会员价"]));
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                RefreshList();
                if (index < dataGridViewList.RowCount)
                    dataGridViewList.CurrentCell = dataGridViewList[0, index];
            }
        }

        private void buttonView_Click(object sender, EventArgs e)
        {
            DataRow row = CurrentRow();
            if (row == null)
                return;
            FormMemberPriceMerchandise f = new FormMemberPriceMerchandise(row["商品内码"].ToString());
            f.ShowDialog(this);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
