/*
 * Asks whether the next step concerns a shop or a warehouse, and records the answer in a shared
 * static field that the caller reads after the window closes. Each button first checks whether the
 * matching menu item in ClassStaticData is enabled. Only then is the mode written; otherwise an
 * access-denied message appears. Both buttons close the window either way. Escape also closes it,
 * through the form-level KeyDown handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ClassLibraryData;

namespace ClassLibraryMerchandiseOperation.MerchandiseStorage
{
    /// <summary>
    /// 选择店铺还是仓库：选择结果写入 ClassStaticData.ChoosedWarehouseMode（"店铺" 或 "仓库"），
    /// 直接关闭窗口时不改变它。
    /// </summary>
    public class FormChooseMode : Form
    {
        private Label label1;
        private Button buttonStore;
        private Button buttonWarehouse;

        public FormChooseMode()
        {
            this.label1 = new Label();
            this.buttonStore = new Button();
            this.buttonWarehouse = new Button();
            this.SuspendLayout();

            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 15);
            this.label1.Name = "label1";
            this.label1.Text = "您需要选择店铺还是仓库？";

            this.buttonStore.Location = new Point(45, 45);
            this.buttonStore.Name = "buttonStore";
            this.buttonStore.Size = new Size(75, 23);
            this.buttonStore.TabIndex = 0;
            this.buttonStore.Text = "店铺(&S)";
            this.buttonStore.Click += new EventHandler(this.buttonStore_Click);

            this.buttonWarehouse.Location = new Point(145, 45);
            this.buttonWarehouse.Name = "buttonWarehouse";
            this.buttonWarehouse.Size = new Size(75, 23);
            this.buttonWarehouse.TabIndex = 1;
            this.buttonWarehouse.Text = "仓库(&W)";
            this.buttonWarehouse.Click += new EventHandler(this.buttonWarehouse_Click);

            this.ClientSize = new Size(265, 85);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonStore);
            this.Controls.Add(this.buttonWarehouse);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            // Lets the form's KeyDown handler receive Escape even while one of the buttons has
            // focus.
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChooseMode";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择店铺或仓库";
            this.KeyDown += new KeyEventHandler(this.FormChooseMode_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FormChooseMode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// The shop choice is accepted only while the shop-information menu item is enabled. When
        /// it is not, the mode is left unchanged. The window closes in both cases, and no
        /// DialogResult is set, so callers must read ChoosedWarehouseMode to learn what happened.
        /// </summary>
        private void buttonStore_Click(object sender, EventArgs e)
        {
            if (ClassStaticData.MenuStoreInfo.Enabled)
            {
                ClassStaticData.ChoosedWarehouseMode = "店铺";
            }
            else
            {
                ClassStaticData.ShowMessage(this, "您没有使用店铺基本信息管理功能的权限。", "拒绝访问", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            this.Close();
        }

        /// <summary>
        /// Same pattern as the shop button, gated by the warehouse-information menu item instead.
        /// </summary>
        private void buttonWarehouse_Click(object sender, EventArgs e)
        {
            if (ClassStaticData.MenuWarehouseInfo.Enabled)
            {
                ClassStaticData.ChoosedWarehouseMode = "仓库";
            }
            else
            {
                ClassStaticData.ShowMessage(this, "您没有使用仓库基本信息管理功能的权限。", "拒绝访问", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            this.Close();
        }
    }
}
