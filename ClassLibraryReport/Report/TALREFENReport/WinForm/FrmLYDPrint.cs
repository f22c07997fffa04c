/*
 * Shows a local report preview whose parameters come from the caller, optionally fills its rows
 * from a caller's DataSet, and prints it on demand. Each constructor sets the parameters after
 * InitializeComponent has attached the report definition and binding source, and Load then renders
 * the report. MouseMove handlers record the pointer so the hover handlers can place the shortcut
 * tip near it. Resize keeps the viewer centred with the buttons aligned to its right edge, and F1
 * opens help for this window.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Microsoft.Reporting.WinForms;

namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    /// <summary>
    /// ClassName:FrmLYDPrint
    /// Description:不分单领用单打印预览界面
    /// </summary>
    public partial class FrmLYDPrint : Form
    {
        /// <summary>
        /// 鼠标指针X位置变量
        /// </summary>
        private int MouseX;
        /// <summary>
        /// 鼠标指针Y位置变量
        /// </summary>
        private int MouseY;
        /// <summary>
        /// Holds the copy that receives the caller's rows.
        /// </summary>
        private DS.DataSetLYD LYDDS;
        public FrmLYDPrint(Microsoft.Reporting.WinForms.ReportParameter[] parameters)
        {
            InitializeComponent();
            reportViewer.LocalReport.SetParameters(parameters);
        }
        public FrmLYDPrint(Microsoft.Reporting.WinForms.ReportParameter[] parameters, DataSet paraDS)
        {
            InitializeComponent();
            reportViewer.LocalReport.SetParameters(parameters);
            // DataSet.Clone copies the typed schema but not its rows, so this copy starts empty.
            LYDDS = (DS.DataSetLYD)dataSetLYD.Clone();
            // Only the first table of paraDS is read, and it must contain every column named below
            // or the row indexer throws.
            int rows = paraDS.Tables[0].Rows.Count;
            int cols = paraDS.Tables[0].Columns.Count;
            for (int i = 0; i < rows; ++i)
            {
                // Columns are copied by name, so their order in paraDS does not matter; if the
                // first table is empty, the binding stays on the designer's empty dataset.
                DataRow newRow = LYDDS.Tables[0].NewRow();
                newRow["用户编号"] = paraDS.Tables[0].Rows[i]["用户编号"];
                newRow["领用单编号"] = paraDS.Tables[0].Rows[i]["领用单编号"];
                newRow["单内序号"] = paraDS.Tables[0].Rows[i]["单内序号"];
                newRow["商品内码"] = paraDS.Tables[0].Rows[i]["商品内码"];
                newRow["商品名称"] = paraDS.Tables[0].Rows[i]["商品名称"];
                newRow["计量单位"] = paraDS.Tables[0].Rows[i]["计量单位"];
                newRow["领用数量"] = paraDS.Tables[0].Rows[i]["领用数量"];
                LYDDS.Tables[0].Rows.Add(newRow);
                dataSetLYD = LYDDS;
                // Points the report's binding source at the filled copy, which the viewer reads
                // when Load refreshes the report.
                this.领用单详细信息BindingSource.DataSource = dataSetLYD;
            }
        }
        private void FrmLYDReportPrint_Load(object sender, EventArgs e)
        {
            this.reportViewer.RefreshReport();
        }

        private void btPrint_Click(object sender, EventArgs e)
        {
            ClassLibraryCommon.PrintReport printReport = new ClassLibraryCommon.PrintReport();
            // Prints the viewer's LocalReport in the system bill mode, then closes the dialog.
            printReport.printReport(reportViewer.LocalReport, ClassLibraryData.ClassStaticData.SystemParameter.BillMode);
            this.Close();
        }

        private void FrmLYDPrint_Resize(object sender, EventArgs e)
        {
            // Centres the viewer with integer division: a form 763 wide and a viewer 750 wide give
            // Left = (763 - 750) / 2 = 6.
            this.reportViewer.Left = (this.Width - this.reportViewer.Width) / 2;
            this.reportViewer.Top = 41;
            this.reportViewer.Height = this.Height - 60;
            //调整按钮位置
            this.buttonClose.Left = this.reportViewer.Left + (this.reportViewer.Width - this.btPrint.Width - 2);
            this.buttonClose.Top = 12;
            // The print button sits 6 pixels left of the close button.
            this.btPrint.Left = this.buttonClose.Left - 6 - this.btPrint.Width;
            this.btPrint.Top = 12;
        }

        private void btPrint_MouseHover(object sender, EventArgs e)
        {
            // MouseX and MouseY come from MouseMove, so the tip appears 20 pixels right of and
            // below the pointer.
            this.labelKeyTip.Left = this.MouseX + 20;
            this.labelKeyTip.Top = this.MouseY + 20;
            this.labelKeyTip.Text = "Alt+P";
            this.labelKeyTip.Show();
        }

        private void btPrint_MouseLeave(object sender, EventArgs e)
        {
            this.labelKeyTip.Hide();
        }

        private void btPrint_MouseMove(object sender, MouseEventArgs e)
        {
            // e.X and e.Y are relative to the button, so adding its Left and Top gives form
            // coordinates for placing the tip label.
            this.MouseX = e.X + this.btPrint.Left;
            this.MouseY = e.Y + this.btPrint.Top;
        }

        private void buttonClose_MouseHover(object sender, EventArgs e)
        {
            this.labelKeyTip.Left = this.MouseX + 20;
            this.labelKeyTip.Top = this.MouseY + 20;
            this.labelKeyTip.Text = "Alt+Q";
            this.labelKeyTip.Show();
        }

        private void buttonClose_MouseLeave(object sender, EventArgs e)
        {
            this.labelKeyTip.Hide();
        }

        private void buttonClose_MouseMove(object sender, MouseEventArgs e)
        {
            this.MouseX = e.X + this.buttonClose.Left;
            this.MouseY = e.Y + this.buttonClose.Top;
        }

        private void FrmLYDPrint_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                e.Handled = true;
                // The help form is chosen by the trimmed window title.
                ClassLibraryHelp.Help.FormHelp frmHelp = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim());
                frmHelp.ShowDialog();
            }
        }
    }
}
