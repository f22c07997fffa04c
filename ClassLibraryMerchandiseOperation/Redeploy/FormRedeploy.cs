/*
 * Lists redeploy bills in a dockable window and lets the user add, modify or delete them. On load,
 * ClassStaticData.Redeploy loads its list, and the first table of RedeployListDS is bound through
 * a DataView to a read-only grid that selects one full row at a time. New opens FormInputRedeploy
 * with an empty ID. Modify, or a double-click on a data row, opens it with the current row's
 * 调拨单编号. Delete asks for confirmation and then calls ClassStaticData.Redeploy.Delete. SelectRow is
 * public so a caller holding this form can move the grid to a given bill.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryData;

namespace ClassLibraryMerchandiseOperation.Redeploy
{
    /// <summary>
    /// 调拨单列表，由此新增、修改（FormInputRedeploy）和删除调拨单。
    /// </summary>
    public class FormRedeploy : WinFormsUI.Docking.DockContent
    {
        private DataGridView dataGridViewRedeploy;
        private Button buttonNew;
        private Button buttonModify;
        private Button buttonDelete;
        private Button buttonQuit;

        public FormRedeploy()
        {
            this.dataGridViewRedeploy = new DataGridView();
            this.buttonNew = new Button();
            this.buttonModify = new Button();
            this.buttonDelete = new Button();
            this.buttonQuit = new Button();
            // Layout is suspended while the controls are set up and resumed at the end, so each
            // property change does not trigger its own relayout.
            this.SuspendLayout();

            this.dataGridViewRedeploy.AllowUserToAddRows = false;
            this.dataGridViewRedeploy.AllowUserToDeleteRows = false;
            // Anchored on all four sides, the grid stretches with the window, while the buttons
            // stay pinned to the bottom-right corner.
            this.dataGridViewRedeploy.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewRedeploy.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewRedeploy.Location = new Point(12, 12);
            this.dataGridViewRedeploy.MultiSelect = false;
            this.dataGridViewRedeploy.Name = "dataGridViewRedeploy";
            this.dataGridViewRedeploy.ReadOnly = true;
            this.dataGridViewRedeploy.RowHeadersVisible = false;
            this.dataGridViewRedeploy.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewRedeploy.Size = new Size(660, 330);
            this.dataGridViewRedeploy.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewRedeploy_CellDoubleClick);

            // The three arrays are matched by index (button, name, caption), so they must stay the
            // same length and in the same order.
            Button[] Buttons = { buttonNew, buttonModify, buttonDelete, buttonQuit };
            string[] Names = { "buttonNew", "buttonModify", "buttonDelete", "buttonQuit" };
            string[] Texts = { "新增(&N)", "修改(&M)", "删除(&D)", "退出(&Q)" };
            for (int i = 0; i < Buttons.Length; i++)
            {
                Buttons[i].Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                // Each button is 82 px right of the previous one: x = 352, 434, 516 and 598. With
                // a width of 75 that leaves 7 px gaps, and the last one ends at 673, inside the
                // 684 px client width.
                Buttons[i].Location = new Point(352 + i * 82, 352);
                Buttons[i].Name = Names[i];
                Buttons[i].Size = new Size(75, 25);
                Buttons[i].Text = Texts[i];
                this.Controls.Add(Buttons[i]);
            }
            this.buttonNew.Click += new EventHandler(this.buttonNew_Click);
            this.buttonModify.Click += new EventHandler(this.buttonModify_Click);
            this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
            this.buttonQuit.Click += new EventHandler(this.buttonQuit_Click);

            this.ClientSize = new Size(684, 389);
            this.Controls.Add(this.dataGridViewRedeploy);
            this.Name = "FormRedeploy";
            this.Text = "调拨";
            this.Load += new EventHandler(this.FormRedeploy_Load);
            this.ResumeLayout(false);
        }

        private void FormRedeploy_Load(object sender, EventArgs e)
        {
            string ErrorString = "";
            if (ClassStaticData.Redeploy.Load(ref ErrorString))
            {
                // The grid is bound to a DataView over the loaded table, so it shows the rows held
                // in ClassStaticData.Redeploy.RedeployListDS.
                dataGridViewRedeploy.DataSource = new DataView(ClassStaticData.Redeploy.RedeployListDS.Tables[0]);
            }
            else
            {
                ClassStaticData.ShowMessage(this, ErrorString, "装载调拨单列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Returns the current row's bill ID, or "" after telling the user nothing is selected; the
        /// Modify and Delete handlers treat "" as "do nothing".
        /// </summary>
        private string SelectedRedeployID()
        {
            if (dataGridViewRedeploy.CurrentRow == null)
            {
                ClassStaticData.ShowMessage(this, "请先选择一张调拨单。", "操作无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return "";
            }
            // Looks up the cell by the column name 调拨单编号, which must exist in the bound table.
            return dataGridViewRedeploy["调拨单编号", dataGridViewRedeploy.CurrentRow.Index].Value.ToString();
        }

        /// <summary>
        /// 在列表中选中指定的调拨单。
        /// </summary>
        public void SelectRow(string RedeployID)
        {
            // Linear scan that stops at the first row whose ID matches; if none matches, the
            // current selection is left as it is.
            for (int Row = 0; Row < dataGridViewRedeploy.RowCount; Row++)
            {
                if (dataGridViewRedeploy["调拨单编号", Row].Value.ToString() == RedeployID)
                {
                    // Setting CurrentCell also moves the current row, which is what
                    // SelectedRedeployID reads later.
                    dataGridViewRedeploy.CurrentCell = dataGridViewRedeploy["调拨单编号", Row];
                    break;
                }
            }
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            // An empty ID tells FormInputRedeploy to create a new bill; this form is passed in as
            // well.
            FormInputRedeploy Window = new FormInputRedeploy(this, "");
            Window.ShowDialog(this);
        }

        private void buttonModify_Click(object sender, EventArgs e)
        {
            string RedeployID = SelectedRedeployID();
            if (RedeployID != "")
            {
                FormInputRedeploy Window = new FormInputRedeploy(this, RedeployID);
                Window.ShowDialog(this);
            }
        }

        private void dataGridViewRedeploy_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header arrives with RowIndex −1 and is ignored, so only
            // data rows open the editor.
            if (e.RowIndex >= 0)
            {
                buttonModify_Click(sender, e);
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            string RedeployID = SelectedRedeployID();
            // The && stops when no bill is selected, so the confirmation prompt only appears for a
            // real ID.
            if (RedeployID != "" && ClassStaticData.ShowMessage(this, "是否删除调拨单 “" + RedeployID + "”？删除后该单调拨的商品将回到调出的店铺/仓库。",
                "请确认删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string ErrorString = "";
                // On failure, Delete fills ErrorString, and that text is shown to the user.
                if (!ClassStaticData.Redeploy.Delete(RedeployID, ref ErrorString))
                {
                    ClassStaticData.ShowMessage(this, ErrorString, "删除调拨单失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void buttonQuit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
