/*
 * Shows the requisition list in a read-only grid and previews or prints the selected requisition.
 * LoadList fills expendableListDS through ClassExpendable on load and on refresh, then binds its
 * first table to the grid. Both print buttons go through generateFrmLYDPrint, which reads the
 * selected bound row, loads that requisition's detail rows for the current user and builds an
 * FrmLYDPrint. Preview shows that form modally, while print sends its LocalReport straight to
 * PrintReport; either path then disposes the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace ClassLibraryMerchandiseOperation.Expendable
{
    /// <summary>
    /// 领用单列表：所选领用单的打印预览和打印用 FrmLYDPrint。领用单不在这里录入。
    /// </summary>
    public class FormExpendable : WinFormsUI.Docking.DockContent
    {
        private DataGridView dataGridView;
        private Panel panelButtons;
        private Button buttonPreview;
        private Button buttonPrint;
        private Button buttonRefresh;
        private Button buttonClose;

        /// <summary>
        /// Kept across calls and passed by ref, so LoadExpendableList can fill or replace it; the
        /// grid binds to its first table.
        /// </summary>
        private DataSet expendableListDS = new DataSet();

        public FormExpendable()
        {
            this.dataGridView = new DataGridView();
            this.panelButtons = new Panel();
            this.buttonPreview = new Button();
            this.buttonPrint = new Button();
            this.buttonRefresh = new Button();
            this.buttonClose = new Button();

            this.dataGridView.Dock = DockStyle.Fill;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.MultiSelect = false;
            // Together with MultiSelect off, at most one whole row is selected, and
            // generateFrmLYDPrint reads it as SelectedRows[0].
            this.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.buttonPreview.Name = "buttonPreview";
            this.buttonPreview.Text = "打印预览(&W)";
            this.buttonPreview.Width = 90;
            this.buttonPreview.Location = new System.Drawing.Point(6, 6);
            this.buttonPreview.Click += new EventHandler(this.buttonPreview_Click);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Text = "打印(&P)";
            this.buttonPrint.Location = new System.Drawing.Point(102, 6);
            this.buttonPrint.Click += new EventHandler(this.buttonPrint_Click);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Text = "刷新(&R)";
            this.buttonRefresh.Location = new System.Drawing.Point(183, 6);
            this.buttonRefresh.Click += new EventHandler(this.buttonRefresh_Click);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Text = "关闭(&Q)";
            this.buttonClose.Location = new System.Drawing.Point(264, 6);
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            this.panelButtons.Dock = DockStyle.Top;
            this.panelButtons.Height = 36;
            this.panelButtons.Controls.AddRange(new Control[] { this.buttonPreview, this.buttonPrint, this.buttonRefresh, this.buttonClose });

            this.ClientSize = new System.Drawing.Size(800, 450);
            // The Fill grid is added before the Top panel because WinForms docks controls from the
            // back of the z-order forward. The later-added panel therefore claims the top strip
            // first, and the grid fills what is left.
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panelButtons);
            this.Name = "FormExpendable";
            this.Text = "领用";
            this.Load += new EventHandler(this.FormExpendable_Load);
        }

        private void FormExpendable_Load(object sender, EventArgs e)
        {
            LoadList();
        }

        private void LoadList()
        {
            string errorMessage = "";
            // On success the first table becomes the grid source; on failure the grid keeps what
            // it showed before and the returned error text is shown.
            if (ClassLibraryOperation.Expendable.ClassExpendable.LoadExpendableList(ref expendableListDS, ref errorMessage))
            {
                this.dataGridView.DataSource = expendableListDS.Tables[0];
            }
            else
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, errorMessage, "装载领用单列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 为所选领用单建立打印窗体（参数和明细在构造时给出）；没有选中或装载失败时为 null。
        /// </summary>
        private ClassLibraryReport.Report.TALREFENReport.WinForm.FrmLYDPrint generateFrmLYDPrint()
        {
            // Null tells both callers to show or print nothing; the user has already been told
            // why.
            if (this.dataGridView.SelectedRows.Count == 0)
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, "请选择要打印的领用单。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
            // The grid is bound to a DataTable, so each bound item is a DataRowView whose columns
            // are read by name below.
            DataRowView row = (DataRowView)this.dataGridView.SelectedRows[0].DataBoundItem;
            // Built from the stored user string; its UserID keys the detail query and its
            // StaffName becomes the 制单人 parameter.
            ClassLibraryUserInfo.ClassUserInfo userInfo = new ClassLibraryUserInfo.ClassUserInfo(ClassLibraryData.ClassStaticData.SystemParameter.UserInfoString);
            DataSet detailDS = new DataSet();
            string errorMessage = "";
            if (!ClassLibraryOperation.Expendable.ClassExpendable.LoadExpendableDetail(userInfo.UserID, row["领用单编号"].ToString(), ref detailDS, ref errorMessage))
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, errorMessage, "装载领用单明细失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
            // Seven named parameters at indexes 0 to 6; header values come from the selected list
            // row and the company name from system parameters.
            ReportParameter[] para = new ReportParameter[7];
            para[0] = new ReportParameter("商户名", ClassLibraryData.ClassStaticData.SystemParameter.CompanyName);
            para[1] = new ReportParameter("单号", row["领用单编号"].ToString());
            // The date is reformatted as a four-digit year with zero-padded month and day.
            para[2] = new ReportParameter("领用日期", Convert.ToDateTime(row["领用日期"]).ToString("yyyy-MM-dd"));
            para[3] = new ReportParameter("领用人", row["领用人"].ToString());
            para[4] = new ReportParameter("经手人", row["经手人"].ToString());
            para[5] = new ReportParameter("备注", row["备注"].ToString());
            para[6] = new ReportParameter("制单人", userInfo.StaffName);
            return new ClassLibraryReport.Report.TALREFENReport.WinForm.FrmLYDPrint(para, detailDS);
        }

        private void buttonPreview_Click(object sender, EventArgs e)
        {
            ClassLibraryReport.Report.TALREFENReport.WinForm.FrmLYDPrint frmLYDPrint = generateFrmLYDPrint();
            if (frmLYDPrint != null)
            {
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here explicitly.
                frmLYDPrint.ShowDialog(this);
                frmLYDPrint.Dispose();
            }
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            ClassLibraryReport.Report.TALREFENReport.WinForm.FrmLYDPrint frmLYDPrint = generateFrmLYDPrint();
            if (frmLYDPrint != null)
            {
                // Prints the viewer's LocalReport without showing the form, using the configured
                // BillMode.
                new ClassLibraryCommon.PrintReport().printReport(frmLYDPrint.reportViewer.LocalReport, ClassLibraryData.ClassStaticData.SystemParameter.BillMode);
                frmLYDPrint.Dispose();
            }
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            LoadList();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
