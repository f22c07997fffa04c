/*
 * Modal picker for a receiving warehouse. Load fills the combo from the shared Warehouse list and
 * selects its first entry. OK stores the chosen name in Tag and closes with OK. A load failure
 * only shows a message, leaving the combo empty.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplicationMain.库存预警
{
    /// <summary>
    /// 在“全部仓库”中生成订货单时选择收货仓库：对话框返回 OK 时 Tag 为选中的仓库名称。
    /// </summary>
    public class FormSelectWarehouse : Form
    {
        private Label labelInfo;
        private ComboBox comboBoxWarehouse;
        private Button buttonOK;
        private Button buttonCancel;

        public FormSelectWarehouse()
        {
            this.labelInfo = new Label();
            this.comboBoxWarehouse = new ComboBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();

            this.labelInfo.Location = new System.Drawing.Point(12, 12);
            this.labelInfo.Size = new System.Drawing.Size(300, 20);
            this.labelInfo.Text = "请选择订货商品的收货仓库：";
            this.comboBoxWarehouse.Location = new System.Drawing.Point(12, 40);
            this.comboBoxWarehouse.Name = "comboBoxWarehouse";
            this.comboBoxWarehouse.Size = new System.Drawing.Size(300, 20);
            this.comboBoxWarehouse.DropDownStyle = ComboBoxStyle.DropDownList;
            this.buttonOK.Location = new System.Drawing.Point(156, 75);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Text = "确定";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.Location = new System.Drawing.Point(237, 75);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Text = "取消";
            // Cancel closes the dialog through its DialogResult, leaving Tag unset.
            this.buttonCancel.DialogResult = DialogResult.Cancel;

            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(324, 110);
            this.Controls.AddRange(new Control[] { this.labelInfo, this.comboBoxWarehouse, this.buttonOK, this.buttonCancel });
            this.Name = "FormSelectWarehouse";
            this.Text = "选择仓库";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.FormSelectWarehouse_Load);
        }

        private void FormSelectWarehouse_Load(object sender, EventArgs e)
        {
            string errorMessage = "";
            // Loads the program-wide Warehouse list; the combo is filled only when this succeeds.
            if (ClassLibraryData.ClassStaticData.Warehouse.Load(ref errorMessage))
            {
                ClassLibraryData.ClassStaticData.Warehouse.FillComboBox(ref this.comboBoxWarehouse);
                // Index 0 is preselected, but the OK handler refuses index 0, so the user must
                // pick a later entry before OK is accepted.
                this.comboBoxWarehouse.SelectedIndex = 0;
            }
            else
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, errorMessage, "装载店铺/仓库信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Rejects -1, the empty combo after a failed load, and 0, the preselected first entry.
            if (this.comboBoxWarehouse.SelectedIndex <= 0)
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, "请选择仓库。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The combo's Text is the selected warehouse name, since DropDownList allows no free
            // typing.
            this.Tag = this.comboBoxWarehouse.Text;
            // Assigning DialogResult closes the modal dialog with that result.
            this.DialogResult = DialogResult.OK;
        }
    }
}
