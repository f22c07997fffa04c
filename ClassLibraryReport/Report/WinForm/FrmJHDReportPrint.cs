/*
 * Hosts a ReportViewer over the embedded purchase-bill report, with a top panel holding print and
 * close buttons; each constructor builds the controls before loading parameters, the Load handler
 * renders the preview, and the print button hands the same LocalReport to the shared print helper.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Microsoft.Reporting.WinForms;

namespace ClassLibraryReport.Report.WinForm
{
    /// <summary>
    /// 进货单（退货单）打印预览。FormInputStock 预览时 ShowDialog；打印时不显示窗体，直接打印
    /// reportViewer.LocalReport，所以参数和数据在构造函数中设置。
    /// 报表显示 19 个参数和进货单商品（数据源“进货单详细信息”），打印经 ClassLibraryCommon.PrintReport。
    /// </summary>
    public class FrmJHDReportPrint : Form
    {
        public Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private Panel panelButtons;
        private Button btPrint;
        private Button buttonClose;

        /// <summary>
        /// 只有表头的进货单（尚未保存商品）。
        /// </summary>
        public FrmJHDReportPrint(Microsoft.Reporting.WinForms.ReportParameter[] parameters)
        {
            InitializeComponent();
            // InitializeComponent assigns the embedded report definition, which SetParameters
            // needs in order to match parameter names.
            reportViewer.LocalReport.SetParameters(parameters);
        }

        /// <summary>
        /// 表头和商品列表，paraDS.Tables[0] 为进货单详细信息。
        /// </summary>
        public FrmJHDReportPrint(Microsoft.Reporting.WinForms.ReportParameter[] parameters, DataSet paraDS)
        {
            InitializeComponent();
            reportViewer.LocalReport.SetParameters(parameters);
            // Only Tables[0] is bound; a null paraDS, or one with no tables, throws here during
            // construction.
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("进货单详细信息", paraDS.Tables[0]));
        }

        private void InitializeComponent()
        {
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.panelButtons = new Panel();
            this.btPrint = new Button();
            this.buttonClose = new Button();
            this.SuspendLayout();
            this.reportViewer.Dock = DockStyle.Fill;
            this.reportViewer.LocalReport.ReportEmbeddedResource = "ClassLibraryReport.Report.Report.ReportJHDPrint.rdlc";
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.ShowPrintButton = false;
            this.btPrint.Name = "btPrint";
            this.btPrint.Text = "打印进货单&P";
            this.btPrint.SetBounds(8, 6, 100, 25);
            this.btPrint.Click += new EventHandler(this.btPrint_Click);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Text = "关闭&C";
            this.buttonClose.SetBounds(116, 6, 86, 25);
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.panelButtons.Dock = DockStyle.Top;
            this.panelButtons.Height = 37;
            this.panelButtons.Controls.Add(this.btPrint);
            this.panelButtons.Controls.Add(this.buttonClose);
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(763, 500);
            this.Controls.Add(this.reportViewer);
            this.Controls.Add(this.panelButtons);
            this.Name = "FrmJHDReportPrint";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "进货单";
            this.Load += new EventHandler(this.FrmJHDReportPrint_Load);
            this.ResumeLayout(false);
        }

        private void FrmJHDReportPrint_Load(object sender, EventArgs e)
        {
            // Renders only when the form is shown; printing straight from reportViewer.LocalReport
            // never runs this handler.
            this.reportViewer.RefreshReport();
        }

        private void btPrint_Click(object sender, EventArgs e)
        {
            ClassLibraryCommon.PrintReport printReport = new ClassLibraryCommon.PrintReport();
            // The bill mode from the system parameters decides how the helper prints; the form
            // closes as soon as the call returns.
            printReport.printReport(reportViewer.LocalReport, ClassLibraryData.ClassStaticData.SystemParameter.BillMode);
            this.Close();
        }
    }
}
