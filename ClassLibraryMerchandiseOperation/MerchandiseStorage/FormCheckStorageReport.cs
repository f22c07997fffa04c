/*
 * Displays a stock-check result through a local RDLC report that fills the window. The constructor
 * selects the report definition embedded in this assembly, applies the caller's parameters and
 * binds the result table. Nothing is rendered until the Load event calls RefreshReport, after the
 * form is shown.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ClassLibraryMerchandiseOperation.MerchandiseStorage
{
    /// <summary>
    /// 盘点结果报表：盘点表的单号、仓库、日期、经手人，和每种商品的账面数量、盘点数量、盈亏数量。
    /// </summary>
    public class FormCheckStorageReport : Form
    {
        public Microsoft.Reporting.WinForms.ReportViewer reportViewer;

        public FormCheckStorageReport(Microsoft.Reporting.WinForms.ReportParameter[] parameters, DataTable result)
        {
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.reportViewer.Dock = DockStyle.Fill;
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.LocalReport.ReportEmbeddedResource = "ClassLibraryMerchandiseOperation.MerchandiseStorage.ReportCheckStorageResult.rdlc";
            this.reportViewer.LocalReport.SetParameters(parameters);
            // The data source name must equal the dataset name defined inside the embedded report,
            // or the report cannot find these rows.
            this.reportViewer.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("盘点结果", result));
            this.Controls.Add(this.reportViewer);
            this.ClientSize = new Size(700, 480);
            this.Name = "FormCheckStorageReport";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "盘点结果";
            this.Load += new System.EventHandler(this.FormCheckStorageReport_Load);
        }

        private void FormCheckStorageReport_Load(object sender, System.EventArgs e)
        {
            this.reportViewer.RefreshReport();
        }
    }
}
