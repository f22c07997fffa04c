/*
 * Shows soft-deleted POS terminals in a modal dialog and restores the selected one through
 * ClassStaticData.POS.Active. The list loads when the dialog loads and reloads after each restore,
 * so a restored terminal drops out of it. Each successful restore also stores the terminal's ID in
 * the parent FormPOSInfo's CurrentKeyValue.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryCommon;

namespace ClassLibraryBaseInfo.WarehouseInfo
{
    /// <summary>
    /// 查看已删除收款机并恢复（同时恢复它的现金账户）。关闭后 FormPOSInfo 重新装载列表。
    /// </summary>
    public class FormActivePOSID : Form
    {
        /// <summary>
        /// Receives the ID of the last restored terminal; only the last one is kept if several are
        /// restored in one visit.
        /// </summary>
        private FormPOSInfo ParentWindow;

        private DataGridView dataGridViewList;
        private Button buttonActive;
        private Button buttonClose;

        public FormActivePOSID(FormPOSInfo parentWindow)
        {
            this.ParentWindow = parentWindow;
            InitializeComponent();
            this.Name = "FormActivePOSID";
            this.Text = "查看已删除收款机";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// buttonClose has no Click handler: its DialogResult of Cancel, together with being the
        /// CancelButton, closes the dialog on click or Esc.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridViewList = new DataGridView();
            this.buttonActive = new Button();
            this.buttonClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).BeginInit();
            this.SuspendLayout();

            this.dataGridViewList.AllowUserToAddRows = false;
            this.dataGridViewList.AllowUserToDeleteRows = false;
            this.dataGridViewList.AutoGenerateColumns = false;
            this.dataGridViewList.BackgroundColor = SystemColors.ControlLightLight;
            this.dataGridViewList.Columns.AddRange(new DataGridViewColumn[] {
                ClassInterface.NewColumn("POS机编号", "收款机编号", 100), ClassInterface.NewColumn("仓库", "店铺/所属仓库", 120), ClassInterface.NewColumn("说明", "说明", 150) });
            this.dataGridViewList.Location = new Point(6, 41);
            this.dataGridViewList.MultiSelect = false;
            this.dataGridViewList.Name = "dataGridViewList";
            this.dataGridViewList.ReadOnly = true;
            this.dataGridViewList.RowHeadersVisible = false;
            this.dataGridViewList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewList.Size = new Size(390, 250);
            this.dataGridViewList.TabIndex = 0;
            this.buttonActive.Location = new Point(6, 11);
            this.buttonActive.Name = "buttonActive";
            this.buttonActive.Size = new Size(88, 23);
            this.buttonActive.TabIndex = 1;
            this.buttonActive.Text = "恢复&R";
            this.buttonActive.Click += new EventHandler(this.buttonActive_Click);
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Location = new Point(308, 11);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(88, 23);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "关闭&Q";

            this.CancelButton = this.buttonClose;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(402, 297);
            this.Controls.AddRange(new Control[] { this.dataGridViewList, this.buttonActive, this.buttonClose });
            this.Load += new EventHandler(this.FormActivePOSID_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FormActivePOSID_Load(object sender, EventArgs e)
        {
            RefreshList();
        }

        private void RefreshList()
        {
            string ErrorMessage = "";
            if (ClassStaticData.POS.LoadDeleted(ref ErrorMessage))
            {
                dataGridViewList.DataSource = ClassStaticData.POS.DeletedPOSListDS.Tables[0];
            }
            else
            {
                ClassStaticData.ShowMessage(this, ErrorMessage + "装载已删除收款机列表失败。", "装载已删除收款机列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void buttonActive_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when no deleted terminals are listed.
            if (dataGridViewList.CurrentRow == null)
            {
                ClassStaticData.ShowMessage(this, "请先选择需要恢复的收款机。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The ID comes from the POS机编号 column and is trimmed before being passed to Active.
            string POSID = dataGridViewList.CurrentRow.Cells["POS机编号"].Value.ToString().Trim();
            string ErrorMessage = "";
            if (ClassStaticData.POS.Active(POSID, ref ErrorMessage))
            {
                ParentWindow.CurrentKeyValue = POSID;
                RefreshList();
            }
            else
            {
                ClassStaticData.ShowMessage(this, ErrorMessage + "恢复收款机基本信息失败。", "恢复收款机基本信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
