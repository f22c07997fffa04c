/*
 * Modal dialog for discounting a whole bill. It shows the amount before discount read-only and
 * takes a target total, and both boxes start at the source amount. OK checks the target with
 * ClassData.IsValidNumber(target, true), stores it in ClassStaticData.UserInputNubmer and sets
 * DialogResult to OK. Cancel or Escape closes the dialog with Cancel.
 */
using System;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryCommon;

namespace ClassLibraryMerchandiseOperation.Sell
{
    /// <summary>
    /// 整单打折：对话框返回 OK 时，打折后的目标总金额写在 ClassStaticData.UserInputNubmer 中。
    /// </summary>
    public class FormDiscount : Form
    {
        /// <summary>
        /// 打折前的总金额。
        /// </summary>
        private decimal SourceMoney = 0;

        private Label labelSourceMoney;
        private TextBox textBoxSourceMoney;
        private Label labelTargetMoney;
        private TextBox textBoxTargetMoney;
        private Button buttonOK;
        private Button buttonCancel;

        public FormDiscount(decimal sourceMoney)
        {
            this.SourceMoney = sourceMoney;
            InitializeComponent();
            // "0.00####" gives two to six decimals: 12.5 shows as "12.50" and 3.1234567 as
            // "3.123457".
            textBoxSourceMoney.Text = SourceMoney.ToString("0.00####");
            textBoxTargetMoney.Text = SourceMoney.ToString("0.00####");
        }

        private void InitializeComponent()
        {
            labelSourceMoney = new Label();
            labelSourceMoney.Text = "原总金额：";
            labelSourceMoney.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            labelSourceMoney.SetBounds(8, 14, 110, 21);
            textBoxSourceMoney = new TextBox();
            textBoxSourceMoney.Name = "textBoxSourceMoney";
            textBoxSourceMoney.ReadOnly = true;
            textBoxSourceMoney.TabStop = false;
            textBoxSourceMoney.SetBounds(120, 14, 150, 21);
            labelTargetMoney = new Label();
            labelTargetMoney.Text = "打折后总金额：";
            labelTargetMoney.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            labelTargetMoney.SetBounds(8, 46, 110, 21);
            textBoxTargetMoney = new TextBox();
            textBoxTargetMoney.Name = "textBoxTargetMoney";
            textBoxTargetMoney.SetBounds(120, 46, 150, 21);
            buttonOK = new Button();
            buttonOK.Name = "buttonOK";
            buttonOK.Text = "确定(&O)";
            buttonOK.SetBounds(90, 84, 85, 27);
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel = new Button();
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Text = "取消(&C)";
            buttonCancel.SetBounds(185, 84, 85, 27);
            buttonCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { labelSourceMoney, textBoxSourceMoney, labelTargetMoney, textBoxTargetMoney, buttonOK, buttonCancel });
            this.AcceptButton = buttonOK;
            this.CancelButton = buttonCancel;
            this.ClientSize = new System.Drawing.Size(290, 124);
            this.Font = new System.Drawing.Font("宋体", 9F);
            this.Name = "FormDiscount";
            this.Text = "整单打折";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string target = textBoxTargetMoney.Text.Trim();
            if (!ClassData.IsValidNumber(target, true))
            {
                ClassStaticData.ShowMessage(this, "“打折后总金额”必须为不小于零的数字。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // On invalid input the dialog stays open, with the text selected so the user can
                // retype it.
                textBoxTargetMoney.SelectAll();
                textBoxTargetMoney.Focus();
                return;
            }
            ClassStaticData.UserInputNubmer = decimal.Parse(target);
            // On a modal form, setting DialogResult closes the dialog and returns OK to the
            // ShowDialog caller.
            this.DialogResult = DialogResult.OK;
        }
    }
}
