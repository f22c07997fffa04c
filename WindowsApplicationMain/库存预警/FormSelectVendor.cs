/*
 * Modal picker for a vendor. The constructor builds the layout and shows the caller's text. The
 * Load handler fills the combo from the shared Bargainer list and preselects the default vendor.
 * OK then stores the chosen name in Tag before closing. If the list fails to load, a message is
 * shown and the combo stays empty, so OK can only report that no vendor is chosen.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplicationMain.库存预警
{
    /// <summary>
    /// 补货商品有多个供货商时选择订货单的供货商：对话框返回 OK 时 Tag 为选中的供货商名称。
    /// </summary>
    public class FormSelectVendor : Form
    {
        /// <summary>
        /// 默认的供货商名称。
        /// </summary>
        private string defaultVendor = "";

        /// <summary>
        /// 各商品的供货商说明。
        /// </summary>
        private string showInfo = "";

        private Label labelInfo;
        private ComboBox comboBoxVendor;
        private Button buttonOK;
        private Button buttonCancel;

        public FormSelectVendor(string vendorName, string info)
        {
            this.defaultVendor = vendorName;
            this.showInfo = info;

            this.labelInfo = new Label();
            this.comboBoxVendor = new ComboBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();

            this.labelInfo.Location = new System.Drawing.Point(12, 12);
            this.labelInfo.Size = new System.Drawing.Size(360, 60);
            this.labelInfo.Text = info;
            this.comboBoxVendor.Location = new System.Drawing.Point(12, 80);
            this.comboBoxVendor.Name = "comboBoxVendor";
            this.comboBoxVendor.Size = new System.Drawing.Size(360, 20);
            // DropDownList allows no free typing, so the combo's Text is the selected item's text.
            this.comboBoxVendor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.buttonOK.Location = new System.Drawing.Point(216, 115);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Text = "确定";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.Location = new System.Drawing.Point(297, 115);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Text = "取消";
            this.buttonCancel.DialogResult = DialogResult.Cancel;

            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(384, 150);
            this.Controls.AddRange(new Control[] { this.labelInfo, this.comboBoxVendor, this.buttonOK, this.buttonCancel });
            this.Name = "FormSelectVendor";
            this.Text = "选择供货商";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.FormSelectVendor_Load);
        }

        private void FormSelectVendor_Load(object sender, EventArgs e)
        {
            string errorMessage = "";
            // Loads into the program-wide Bargainer list from the local cache database; the combo
            // is filled only when this returns true.
            if (ClassLibraryData.ClassStaticData.Bargainer.LoadIncremental(ClassLibraryData.ClassStaticData.LocalCacheConnectionString, "是", "否", "否", "否", ref errorMessage))
            {
                ClassLibraryData.ClassStaticData.Bargainer.FillComboBox(ref this.comboBoxVendor, 2);
                // 默认供货商可能不在供货商列表中（如“一般往来单位”），也要能选
                if (this.defaultVendor != "" && !this.comboBoxVendor.Items.Contains(this.defaultVendor))
                {
                    // The default vendor is appended after the listed vendors; if FillComboBox
                    // added nothing, it lands at index 0, which the OK check refuses.
                    this.comboBoxVendor.Items.Add(this.defaultVendor);
                }
                this.comboBoxVendor.SelectedItem = this.defaultVendor;
            }
            else
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, errorMessage, "装载供货商列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Both -1 (nothing selected) and 0 are refused, so the first entry FillComboBox puts
            // in the list can never be returned.
            if (this.comboBoxVendor.SelectedIndex <= 0)
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, "请选择供货商。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Tag holds the vendor name as a string and is set only on this path, right before the
            // OK result.
            this.Tag = this.comboBoxVendor.Text;
            // Setting DialogResult on a modal form closes it, so no Close call is needed.
            this.DialogResult = DialogResult.OK;
        }
    }
}
