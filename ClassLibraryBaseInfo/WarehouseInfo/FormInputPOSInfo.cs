/*
 * Edits one POS terminal in a modal dialog: an empty posID means add, any other value means edit
 * that terminal. On Load it fills the warehouse and staff drop-downs and, when editing, copies the
 * matching row of ClassStaticData.POS.POSListDS into the fields and locks the ID. Save validates
 * through CheckData, then writes through POS.Add or POS.Update. After a successful write it
 * mirrors the change into the parent with AddDS or UpdateDS, selects the row there and closes with
 * OK. On any failure the dialog stays open and shows the collected message.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryCommon;

namespace ClassLibraryBaseInfo.WarehouseInfo
{
    /// <summary>
    /// 新增（posID 为空）或修改收款机基本信息，保存后回调 FormPOSInfo 的 AddDS/UpdateDS 和 SelectRow。
    /// 新增时同时建立收款机的现金账户 “<编号>POS现金营业款”。修改时编号不能改。
    /// </summary>
    public class FormInputPOSInfo : Form
    {
        private FormPOSInfo ParentWindow;
        /// <summary>
        /// "" selects add mode; otherwise this is the ID being edited, matched against the list
        /// ignoring case and surrounding spaces.
        /// </summary>
        private string OperatingPOSID = "";

        private TextBox textBoxPOSID;
        private ComboBox comboBoxWarehouse;
        private ComboBox comboBoxStaff;
        private TextBox textBoxPrinter;
        private TextBox textBoxPrinterPort;
        private TextBox textBoxMemo;
        private Button buttonSave;
        private Button buttonCancel;

        public FormInputPOSInfo(FormPOSInfo parentWindow, string posID)
        {
            this.ParentWindow = parentWindow;
            this.OperatingPOSID = posID;
            InitializeComponent();
            this.Name = "FormInputPOSInfo";
            this.Text = posID == "" ? "新增收款机基本信息" : "修改收款机基本信息";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        private void InitializeComponent()
        {
            this.textBoxPOSID = new TextBox();
            this.comboBoxWarehouse = new ComboBox();
            this.comboBoxStaff = new ComboBox();
            this.textBoxPrinter = new TextBox();
            this.textBoxPrinterPort = new TextBox();
            this.textBoxMemo = new TextBox();
            this.buttonSave = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();

            AddInput("收款机编号：", this.textBoxPOSID, "textBoxPOSID", 0);
            AddInput("店铺/所属仓库：", this.comboBoxWarehouse, "comboBoxWarehouse", 1);
            this.comboBoxWarehouse.DropDownStyle = ComboBoxStyle.DropDownList;
            AddInput("负责人：", this.comboBoxStaff, "comboBoxStaff", 2);
            this.comboBoxStaff.DropDownStyle = ComboBoxStyle.DropDownList;
            AddInput("打印机型号：", this.textBoxPrinter, "textBoxPrinter", 3);
            AddInput("打印机端口：", this.textBoxPrinterPort, "textBoxPrinterPort", 4);
            AddInput("说明：", this.textBoxMemo, "textBoxMemo", 5);

            this.buttonSave.Location = new Point(150, 185);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new Size(88, 23);
            this.buttonSave.TabIndex = 10;
            this.buttonSave.Text = "保存&S";
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(244, 185);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(88, 23);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "取消&C";

            this.AcceptButton = this.buttonSave;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(345, 220);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonCancel);
            this.Load += new EventHandler(this.FormInputPOSInfo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Rows are 27 pixels apart and the row number is also the tab index. For example, row 2
        /// puts the label at (12, 71) and the control at (110, 68).
        /// </summary>
        private void AddInput(string caption, Control control, string name, int row)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(12, 17 + row * 27);
            label.Text = caption;
            control.Location = new Point(110, 14 + row * 27);
            control.Name = name;
            control.Size = new Size(222, 21);
            control.TabIndex = row;
            this.Controls.Add(label);
            this.Controls.Add(control);
        }

        private void FormInputPOSInfo_Load(object sender, EventArgs e)
        {
            string ErrorMessage = "";
            if (ClassStaticData.Warehouse.Load(ref ErrorMessage))
            {
                ClassStaticData.Warehouse.FillComboBox(ref comboBoxWarehouse);
                // CheckData rejects index 0, so this default first entry counts as "no warehouse
                // chosen".
                comboBoxWarehouse.SelectedIndex = 0;
            }
            if (ClassStaticData.Staff.Load(ref ErrorMessage))
            {
                ClassStaticData.Staff.FillComboBox(ref comboBoxStaff, 0);
                // The inserted empty entry, selected by default, lets a terminal have no person in
                // charge.
                comboBoxStaff.Items.Insert(0, "");
                comboBoxStaff.SelectedIndex = 0;
            }
            // Both loads append to one ErrorMessage, so a single message reports either failure or
            // both.
            if (ErrorMessage != "")
            {
                ClassStaticData.ShowMessage(this, ErrorMessage + "装载店铺/仓库和员工列表失败。", "装载数据失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            if (OperatingPOSID != "")
            {
                foreach (DataRow row in ClassStaticData.POS.POSListDS.Tables[0].Rows)
                {
                    // Comparison trims and upper-cases both sides, so "ab " matches "AB". If no
                    // row matches, the fields keep their defaults but the ID box is still locked.
                    if (row["POS机编号"].ToString().Trim().ToUpper() == OperatingPOSID.Trim().ToUpper())
                    {
                        textBoxPOSID.Text = row["POS机编号"].ToString();
                        ClassData.SetText(ref comboBoxWarehouse, row["仓库"].ToString());
                        ClassData.SetText(ref comboBoxStaff, row["负责人"].ToString());
                        textBoxPrinter.Text = row["打印机型号"].ToString();
                        textBoxPrinterPort.Text = row["打印机端口"].ToString();
                        textBoxMemo.Text = row["说明"].ToString();
                        break;
                    }
                }
                // Locking the ID box keeps POSID in buttonSave_Click equal to the terminal being
                // edited.
                textBoxPOSID.Enabled = false;
            }
        }

        /// <summary>
        /// Gathers every problem into one newline-separated string, where "" means valid. The ID
        /// must be non-empty and at most 20 after trimming. Printer model and port are limited to
        /// 50 and the memo to 200, checked untrimmed.
        /// </summary>
        private string CheckData()
        {
            string ErrorMessage = "";
            string POSID = textBoxPOSID.Text.Trim();
            if (POSID == "")
            {
                ErrorMessage += "“收款机编号”不能为空。\n";
            }
            else
            {
                ClassData.CheckStringLength(POSID, 20, "收款机编号", ref ErrorMessage);
            }
            if (comboBoxWarehouse.SelectedIndex <= 0)
            {
                ErrorMessage += "“店铺/所属仓库”不能为空。\n";
            }
            ClassData.CheckStringLength(textBoxPrinter.Text, 50, "打印机型号", ref ErrorMessage);
            ClassData.CheckStringLength(textBoxPrinterPort.Text, 50, "打印机端口", ref ErrorMessage);
            ClassData.CheckStringLength(textBoxMemo.Text, 200, "说明", ref ErrorMessage);
            return ErrorMessage;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            string ErrorMessage = CheckData();
            if (ErrorMessage != "")
            {
                ClassStaticData.ShowMessage(this, "请检查以下项目：\n" + ErrorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Only the ID is trimmed; the printer and memo fields are saved exactly as typed.
            string POSID = textBoxPOSID.Text.Trim();
            string Warehouse = comboBoxWarehouse.Text;
            string Staff = comboBoxStaff.Text;
            bool Saved;
            if (OperatingPOSID == "")
            {
                Saved = ClassStaticData.POS.Add(POSID, Warehouse, Staff, textBoxPrinter.Text, textBoxPrinterPort.Text, textBoxMemo.Text, ref ErrorMessage);
                if (Saved)
                {
                    // The parent's data set gains the row only after the database add succeeded.
                    ParentWindow.AddDS(POSID);
                }
            }
            else
            {
                Saved = ClassStaticData.POS.Update(POSID, Warehouse, Staff, textBoxPrinter.Text, textBoxPrinterPort.Text, textBoxMemo.Text, ref ErrorMessage);
                if (Saved)
                {
                    // Both the original and current IDs are passed so the parent can locate the
                    // row it is updating.
                    ParentWindow.UpdateDS(OperatingPOSID, POSID, Warehouse, Staff, textBoxPrinter.Text, textBoxPrinterPort.Text, textBoxMemo.Text);
                }
            }
            if (Saved)
            {
                ParentWindow.SelectRow(POSID);
                // Setting DialogResult tells the parent the save succeeded; a failed save never
                // reaches here, so the dialog stays open for correction.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                ClassStaticData.ShowMessage(this, ErrorMessage + "保存收款机基本信息失败。", "保存收款机基本信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
