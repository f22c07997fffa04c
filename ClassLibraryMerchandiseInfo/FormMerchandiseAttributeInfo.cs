/*
 * Shows the names of one merchandise attribute in a list, lets the user add a name and, when
 * opened with a current value, lets the user pick one. The ClassMerchandiseAttribute passed in
 * does the loading and adding. Load fills the list from the 名称 column of its first table, and
 * buttonAdd refills it after each successful add. Choosing stores the name in ChoosedName, sets
 * isChoosedNew and closes the form, so the caller reads both once the form has closed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLibraryData;

namespace ClassLibraryMerchandiseInfo
{
    /// <summary>
    /// 商品属性（计量单位、尺码、颜色、规格、型号、厂商、品牌）列表窗体的共同部分：列出已有的名称，
    /// 可以新增一个名称；由商品录入窗体以 (当前值) 打开时还可以选择一个名称（isChoosedNew、ChoosedName）。
    /// </summary>
    public class FormMerchandiseAttributeInfo : WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Stays false when the form closes without a pick, so a caller can tell a real choice from
        /// a cancel.
        /// </summary>
        public bool isChoosedNew = false;
        protected string ChoosedName = "";

        private ClassMerchandiseAttribute AttributeList;
        private string CurrentValue;

        protected Label labelName;
        protected TextBox textBoxName;
        protected Button buttonAdd;
        protected ListBox listBoxName;
        protected Button buttonChoose;
        protected Button buttonClose;

        /// <param name="currentValue">null：主窗体打开，只管理；否则为录入窗体中的当前值，可以选择。</param>
        public FormMerchandiseAttributeInfo(ClassMerchandiseAttribute attributeList, string currentValue)
        {
            this.AttributeList = attributeList;
            this.CurrentValue = currentValue;
            InitializeComponent();
            // A null current value means management only, so choosing is disabled both by button
            // and by double-click.
            this.buttonChoose.Visible = currentValue != null;
        }

        private void InitializeComponent()
        {
            this.labelName = new Label();
            this.textBoxName = new TextBox();
            this.buttonAdd = new Button();
            this.listBoxName = new ListBox();
            this.buttonChoose = new Button();
            this.buttonClose = new Button();
            this.SuspendLayout();
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(12, 15);
            this.labelName.Text = "名称";
            this.textBoxName.Location = new System.Drawing.Point(50, 11);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(160, 21);
            this.buttonAdd.Location = new System.Drawing.Point(216, 10);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(86, 23);
            this.buttonAdd.Text = "新增(&A)";
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            this.listBoxName.Location = new System.Drawing.Point(12, 40);
            this.listBoxName.Name = "listBoxName";
            this.listBoxName.Size = new System.Drawing.Size(290, 256);
            this.listBoxName.DoubleClick += new EventHandler(this.listBoxName_DoubleClick);
            this.buttonChoose.Location = new System.Drawing.Point(124, 304);
            this.buttonChoose.Name = "buttonChoose";
            this.buttonChoose.Size = new System.Drawing.Size(86, 25);
            this.buttonChoose.Text = "选择(&S)";
            this.buttonChoose.Click += new EventHandler(this.buttonChoose_Click);
            this.buttonClose.Location = new System.Drawing.Point(216, 304);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(86, 25);
            this.buttonClose.Text = "关闭(&Q)";
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            this.ClientSize = new System.Drawing.Size(314, 340);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.listBoxName);
            this.Controls.Add(this.buttonChoose);
            this.Controls.Add(this.buttonClose);
            this.CancelButton = this.buttonClose;
            this.Load += new EventHandler(this.FormMerchandiseAttributeInfo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FormMerchandiseAttributeInfo_Load(object sender, EventArgs e)
        {
            string error = "";
            if (!AttributeList.Load(ref error))
            {
                ClassStaticData.ShowMessage(this, "装载" + this.Text + "列表失败。" + error, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Runs even when loading failed, showing whatever the list object holds, and
            // preselects the caller's current value.
            FillList(CurrentValue);
        }

        private void FillList(string selectName)
        {
            listBoxName.Items.Clear();
            if (AttributeList.ListDS.Tables.Count > 0)
            {
                foreach (DataRow row in AttributeList.ListDS.Tables[0].Rows)
                {
                    listBoxName.Items.Add(row["名称"].ToString());
                }
            }
            // Nothing is selected when the value is null or is not in the list.
            if (selectName != null && listBoxName.Items.IndexOf(selectName) >= 0)
            {
                listBoxName.SelectedItem = selectName;
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            string name = textBoxName.Text.Trim();
            if (name == "")
            {
                textBoxName.Focus();
                return;
            }
            string error = "";
            if (!AttributeList.Add(name, ref error))
            {
                ClassStaticData.ShowMessage(this, "新增" + this.Text + "失败。" + error, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // On success the list is rebuilt from the attribute object with the new name selected.
            // On failure the return above keeps the typed text so it can be corrected.
            FillList(name);
            textBoxName.Text = "";
        }

        private void buttonChoose_Click(object sender, EventArgs e)
        {
            if (listBoxName.SelectedItem != null)
            {
                ChoosedName = listBoxName.SelectedItem.ToString();
                isChoosedNew = true;
                this.Close();
            }
        }

        private void listBoxName_DoubleClick(object sender, EventArgs e)
        {
            if (buttonChoose.Visible)
            {
                buttonChoose_Click(sender, e);
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
