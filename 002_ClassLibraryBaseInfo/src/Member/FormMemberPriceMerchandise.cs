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
    }
}
