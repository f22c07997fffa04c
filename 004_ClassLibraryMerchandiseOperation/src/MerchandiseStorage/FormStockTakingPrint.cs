using System.Data;
using System.Windows.Forms;

namespace ClassLibraryMerchandiseOperation.MerchandiseStorage
{
    /// <summary>
    /// 盘点表打印预览：参数为编制单位、操作员、盘点类型、单号、仓库、盘点日期、经手人、电话、地址；
    /// showBalance 为 true 时填入该仓库的账面数量。报表和打印由 issue 8 完成。
    /// </summary>
    public class FormStockTakingPrint : Form
    {
        private Microsoft.Reporting.WinForms.ReportParameter[] reportParameters;
        private DataSet checkListDS;
        private string warehouse = "";
        private bool showBalance = false;

        public FormStockTakingPrint(Microsoft.Reporting.WinForms.ReportParameter[] parameters, DataSet paraDS, string warehouse, bool showBalance)
        {
            this.reportParameters = parameters;
            this.checkListDS = paraDS;
            this.warehouse = warehouse;
            this.showBalance = showBalance;

            this.Name = "FormStockTakingPrint";
            this.Text = "盘点表";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
