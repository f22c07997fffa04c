using System;
using System.Data;
using System.Windows.Forms;

using Microsoft.Reporting.WinForms;

namespace ClassLibraryReport.Report.WinForm
{
    /// <summary>
    /// 进货单（退货单）打印预览。FormInputStock 预览时 ShowDialog；打印时不显示窗体，直接打印
    /// reportViewer.LocalReport，所以参数和数据在构造函数中设置。
    /// 报表格式（rdlc 与进货单 DataSet）和打印按钮由 issue 6 完成。
    /// </summary>
    public class FrmJHDReportPrint : Form
    {
        public Microsoft.Reporting.WinForms.ReportViewer reportViewer;

        /// <summary>
        /// 只有表头的进货单（尚未保存商品）。
        /// </summary>
        public FrmJHDReportPrint(Microsoft.Reporting.WinForms.ReportParameter[] parameters)
        {
            InitializeComponent();
            reportViewer.LocalReport.SetParameters(parameters);
        }

        /// <summary>
        /// 表头和商品列表，paraDS.Tables[0] 为进货单详细信息。
        /// </summary>
        public FrmJHDReportPrint(Microsoft.Reporting.WinForms.ReportParameter[] parameters, DataSet paraDS)
        {
            InitializeComponent();
            reportViewer.LocalReport.SetParameters(parameters);
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("进货单详细信息", paraDS.Tables[0]));
        }

        private void InitializeComponent()
        {
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.SuspendLayout();
            this.reportViewer.Dock = DockStyle.Fill;
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.ShowPrintButton = false;
            this.ClientSize = new System.Drawing.Size(763, 500);
            this.Controls.Add(this.reportViewer);
            this.Name = "FrmJHDReportPrint";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "进货单";
            this.Load += new EventHandler(this.FrmJHDReportPrint_Load);
            this.ResumeLayout(false);
        }

        private void FrmJHDReportPrint_Load(object sender, EventArgs e)
        {
            this.reportViewer.RefreshReport();
        }
    }
}
