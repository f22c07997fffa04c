/*
 * Dialog that edits the document lock flag and lock date. The constructor copies the current
 * values from SystemParameter, and the checkbox enables or disables the date picker. OK saves both
 * values to the parameter table, then updates SystemParameter in memory.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryData;

namespace WindowsApplicationMain.数据锁定
{
    /// <summary>
    /// 单据锁定：锁定后，单据日期在锁定日期（含当天）以前的单据只能查看，不能修改。
    /// 设置保存在商户数据库的系统参数表中（单据锁定、单据锁定日期）。
    /// </summary>
    public class FormLockData : Form
    {
        private CheckBox checkBoxLock;
        private DateTimePicker dateTimePickerLockDate;
        private Button buttonOK;
        private Button buttonCancel;

        public FormLockData()
        {
            InitializeComponent();
            checkBoxLock.Checked = ClassStaticData.SystemParameter.dataLocked;
            // Assigning a date before the picker's MinDate throws, so an unset or too-early saved
            // date leaves the picker at its default.
            if (ClassStaticData.SystemParameter.dataLockedDate > dateTimePickerLockDate.MinDate)
            {
                dateTimePickerLockDate.Value = ClassStaticData.SystemParameter.dataLockedDate.Date;
            }
            dateTimePickerLockDate.Enabled = checkBoxLock.Checked;
        }

        private void InitializeComponent()
        {
            this.checkBoxLock = new CheckBox();
            this.dateTimePickerLockDate = new DateTimePicker();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            Label label = new Label();
            this.checkBoxLock.Name = "checkBoxLock";
            this.checkBoxLock.Text = "锁定以下日期（含）以前的单据";
            this.checkBoxLock.Location = new Point(24, 20);
            this.checkBoxLock.Size = new Size(260, 22);
            this.checkBoxLock.CheckedChanged += new EventHandler(this.checkBoxLock_CheckedChanged);
            label.Text = "锁定日期：";
            label.Location = new Point(24, 54);
            label.Size = new Size(80, 20);
            this.dateTimePickerLockDate.Name = "dateTimePickerLockDate";
            this.dateTimePickerLockDate.Format = DateTimePickerFormat.Short;
            this.dateTimePickerLockDate.Location = new Point(110, 50);
            this.dateTimePickerLockDate.Size = new Size(150, 21);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Text = "确定(&O)";
            this.buttonOK.Location = new Point(110, 92);
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Text = "取消(&C)";
            this.buttonCancel.Location = new Point(200, 92);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.checkBoxLock);
            this.Controls.Add(label);
            this.Controls.Add(this.dateTimePickerLockDate);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(300, 132);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FormLockData";
            this.Text = "单据锁定";
        }

        private void checkBoxLock_CheckedChanged(object sender, EventArgs e)
        {
            dateTimePickerLockDate.Enabled = checkBoxLock.Checked;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string ErrorMessage = "";
            // 锁定到所选日期的最后一刻，当天的单据也在锁定之列
            DateTime lockDate = dateTimePickerLockDate.Value.Date.AddDays(1).AddSeconds(-1);
            // Both values are saved in order with short-circuit: if the flag fails to save, the
            // date is not tried; if the date fails, the flag is already stored. The date is saved
            // even when unlocking.
            if (!ClassStaticData.SystemParameter.SaveParameter("单据锁定", checkBoxLock.Checked ? "是" : "否", ref ErrorMessage)
                || !ClassStaticData.SystemParameter.SaveParameter("单据锁定日期", lockDate.ToString("yyyy-MM-dd HH:mm:ss"), ref ErrorMessage))
            {
                ClassStaticData.ShowMessage(this, ErrorMessage, "保存单据锁定设置失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The in-memory values change only after both saves succeed; picking the 5th, for
            // example, keeps 23:59:59 on the 5th.
            ClassStaticData.SystemParameter.dataLocked = checkBoxLock.Checked;
            ClassStaticData.SystemParameter.dataLockedDate = lockDate;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
