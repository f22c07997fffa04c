/*
 * A fixed-size dialog that lists staff names as checkboxes for one POS and hands the checked names
 * back to the parent window. The saved names arrive as one comma-separated string. They are split
 * into a list that decides which boxes start checked. On save, the checked names are joined the
 * same way and passed with the POS ID to the parent. The dialog closes only if the parent reports
 * success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryData;

namespace ClassLibraryBaseInfo.WarehouseInfo
{
    /// <summary>
    /// 设置收款机的营业员：从员工中勾选，保存时回调 FormPOSInfo.Do更新营业员信息（营业员名称以 "," 分隔）。
    /// </summary>
    public class FormSetPOSSales : Form
    {
        private FormPOSInfo ParentWindow;
        private string POSID = "";
        private string SalersString = "";

        private CheckedListBox checkedListBoxStaff;
        private Button buttonSave;
        private Button buttonCancel;

        public FormSetPOSSales(FormPOSInfo parentWindow, string posID, string salersString)
        {
            this.ParentWindow = parentWindow;
            this.POSID = posID;
            this.SalersString = salersString;
            // Must run after the fields are set, because the label text built inside it reads
            // POSID.
            InitializeComponent();
            this.Name = "FormSetPOSSales";
            this.Text = "设置营业员";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        private void InitializeComponent()
        {
            Label label = new Label();
            this.checkedListBoxStaff = new CheckedListBox();
            this.buttonSave = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();

            label.AutoSize = true;
            label.Location = new Point(12, 12);
            label.Text = "收款机 “" + POSID + "” 的营业员：";
            this.checkedListBoxStaff.CheckOnClick = true;
            this.checkedListBoxStaff.Location = new Point(12, 32);
            this.checkedListBoxStaff.Name = "checkedListBoxStaff";
            this.checkedListBoxStaff.Size = new Size(260, 200);
            this.checkedListBoxStaff.TabIndex = 0;
            this.buttonSave.Location = new Point(90, 242);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new Size(88, 23);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.Text = "保存&S";
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(184, 242);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(88, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "取消&C";

            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 277);
            this.Controls.AddRange(new Control[] { label, this.checkedListBoxStaff, this.buttonSave, this.buttonCancel });
            this.Load += new EventHandler(this.FormSetPOSSales_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FormSetPOSSales_Load(object sender, EventArgs e)
        {
            string ErrorMessage = "";
            // RemoveEmptyEntries drops blanks, so ",A,,B" gives [A, B], and an empty string gives
            // an empty list with nothing pre-checked.
            List<string> Salers = new List<string>(SalersString.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
            if (ClassStaticData.Staff.Load(ref ErrorMessage))
            {
                foreach (DataRow row in ClassStaticData.Staff.StaffListDS.Tables[0].Rows)
                {
                    string StaffName = row["员工名称"].ToString();
                    // A box starts checked only if the staff name exactly matches a saved name,
                    // case included. Saved names that are no longer in the staff list never
                    // appear, so the next save drops them.
                    checkedListBoxStaff.Items.Add(StaffName, Salers.Contains(StaffName));
                }
            }
            else
            {
                ClassStaticData.ShowMessage(this, ErrorMessage + "装载员工信息列表失败。", "装载员工信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            List<string> Salers = new List<string>();
            foreach (object item in checkedListBoxStaff.CheckedItems)
            {
                Salers.Add(item.ToString());
            }
            string ErrorMessage = "";
            // Checked names are joined in list order, so checking A and C sends "A,C". With
            // nothing checked, an empty string is sent.
            if (ParentWindow.Do更新营业员信息(POSID, string.Join(",", Salers.ToArray()), ref ErrorMessage))
            {
                // The caller of ShowDialog sees OK only on success. The Cancel result comes from
                // buttonCancel's DialogResult.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                ClassStaticData.ShowMessage(this, ErrorMessage + "设置营业员失败。", "设置营业员失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
