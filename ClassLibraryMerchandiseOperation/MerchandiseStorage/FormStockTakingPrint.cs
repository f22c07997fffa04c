/*
 * Previews a stock-taking sheet and prints it on request. The constructor only stores the
 * parameters, the caller's DataSet, the warehouse and the balance flag, then lays out the viewer
 * and two buttons. The report is assembled in the Load handler. Before binding, that handler can
 * write current book quantities into the first table of the caller's DataSet, which changes that
 * table in place.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryData;

namespace ClassLibraryMerchandiseOperation.MerchandiseStorage
{
    /// <summary>
    /// 盘点表打印预览：参数为编制单位、操作员、盘点类型、单号、仓库、盘点日期、经手人、电话、地址；
    /// showBalance 为 true 时填入该仓库的账面数量。“打印”经 PrintReport 打印。
    /// </summary>
    public class FormStockTakingPrint : Form
    {
        private Microsoft.Reporting.WinForms.ReportParameter[] reportParameters;
        private DataSet checkListDS;
        private string warehouse = "";
        /// <summary>
        /// When true, Load fills the 账面数量 column of each row before the report is bound.
        /// </summary>
        private bool showBalance = false;
        public Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private Button buttonPrint;
        private Button buttonQuit;

        public FormStockTakingPrint(Microsoft.Reporting.WinForms.ReportParameter[] parameters, DataSet paraDS, string warehouse, bool showBalance)
        {
            this.reportParameters = parameters;
            this.checkListDS = paraDS;
            this.warehouse = warehouse;
            this.showBalance = showBalance;

            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.buttonPrint = new Button();
            this.buttonQuit = new Button();
            this.SuspendLayout();
            this.reportViewer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.reportViewer.Location = new Point(0, 0);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new Size(700, 445);
            this.buttonPrint.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonPrint.Location = new Point(530, 452);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new Size(75, 23);
            this.buttonPrint.Text = "打印(&P)";
            this.buttonPrint.Click += new EventHandler(this.buttonPrint_Click);
            this.buttonQuit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonQuit.DialogResult = DialogResult.Cancel;
            this.buttonQuit.Location = new Point(613, 452);
            this.buttonQuit.Name = "buttonQuit";
            this.buttonQuit.Size = new Size(75, 23);
            this.buttonQuit.Text = "退出(&Q)";
            this.Controls.Add(this.reportViewer);
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.buttonQuit);
            this.CancelButton = this.buttonQuit;
            this.ClientSize = new Size(700, 485);
            this.Name = "FormStockTakingPrint";
            this.Text = "盘点表";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.FormStockTakingPrint_Load);
            this.ResumeLayout(false);
        }

        private void FormStockTakingPrint_Load(object sender, EventArgs e)
        {
            // Each row's balance is looked up for this warehouse as of the current time. A row
            // whose lookup fails keeps whatever value it already had.
            if (showBalance)
            {
                // 账面数量：该商品在此店铺/仓库的当前库存数量
                foreach (DataRow Row in checkListDS.Tables[0].Rows)
                {
                    decimal UnitCost = 0;
                    decimal Amount = 0;
                    string ErrorString = "";
                    if (ClassStaticData.MerchandiseStorage.GetOneMerchandiseStorageBalance(warehouse, Row["商品内码"].ToString(), DateTime.Now,
                        ref UnitCost, ref Amount, ref ErrorString))
                    {
                        Row["账面数量"] = Amount;
                    }
                }
            }
            this.reportViewer.LocalReport.ReportEmbeddedResource = "ClassLibraryMerchandiseOperation.MerchandiseStorage.ReportStockTaking.rdlc";
            this.reportViewer.LocalReport.SetParameters(reportParameters);
            // Only the first table is bound, under the name 盘点表, which must match the dataset name
            // inside the embedded report.
            this.reportViewer.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("盘点表", checkListDS.Tables[0]));
            this.reportViewer.RefreshReport();
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            ClassLibraryCommon.PrintReport Print = new ClassLibraryCommon.PrintReport();
            // Prints the report already loaded in the viewer, including any balances written
            // during Load.
            Print.printReport(this.reportViewer.LocalReport, 1);
        }
    }
}
