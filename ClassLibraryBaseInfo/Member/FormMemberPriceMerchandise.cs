/*
 * Shows the member-level prices recorded for one merchandise item by filtering the already loaded
 * member price table, not by querying again.
 */
using System.Data;
using System.Windows.Forms;
using ClassLibraryData;

namespace ClassLibraryBaseInfo.Member
{
    public partial class FormMemberPriceMerchandise : Form
    {
        public FormMemberPriceMerchandise()
        {
            // The grid is read-only; 会员价 cells show currency with two decimals.
            InitializeComponent();
        }

        /// <summary>
        /// 显示一个商品已设置的各等级会员价（取自 ClassStaticData.MemberPrice.AllMemberPriceListDS）。
        /// </summary>
        public FormMemberPriceMerchandise(string merchandiseID)
            : this()
        {
            // Only the designer-defined columns are shown; with auto-generation on, every column
            // of the table would be added.
            this.dataGridViewList.AutoGenerateColumns = false;
            // Single quotes in the ID are doubled so the filter literal stays intact, e.g. A'1
            // becomes 'A''1'; matching rows are sorted by 会员等级.
            this.dataGridViewList.DataSource = new DataView(ClassStaticData.MemberPrice.AllMemberPriceListDS.Tables[0],
                "商品内码 = '" + merchandiseID.Replace("'", "''") + "'", "会员等级", DataViewRowState.CurrentRows);
        }
    }
}
