using System;
using System.Windows.Forms;

using ClassLibraryData;
using ClassLibraryCommon;

namespace ClassLibraryMerchandiseOperation.Sell
{
    /// <summary>
    /// 整单打折：询问打折后的总金额；对话框返回 OK 时，目标总金额写在 ClassStaticData.UserInputNubmer 中。
    /// </summary>
    public class FormDiscount : Form
    {
        /// <summary>
        /// 打折前的总金额。
        /// </summary>
        private decimal SourceMoney = 0;

        private Label labelSourceMoney;
        private Label labelTargetMoney;
        private TextBox textBoxTargetMoney;
        private Button buttonOK;
        private Button buttonCancel;

        public FormDiscount(decimal sourceMoney)
        {
            this.SourceMoney = sourceMoney;
            this.Name = "FormDiscount";
            this.Text = "整单打折";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;

            this.labelSourceMoney = new Label();
            this.labelTargetMoney = new Label();
            this.textBoxTargetMoney = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();

            this.labelSourceMoney.AutoSize = true;
            this.labelSourceMoney.Location = new System.Drawing.Point(12, 15);
            this.labelSourceMoney.Text = "打折前总金额：" + sourceMoney.ToString("0.00") + " 元";

            this.labelTargetMoney.AutoSize = true;
            this.labelTargetMoney.Location = new System.Drawing.Point(12, 48);
            this.labelTargetMoney.Text = "打折后总金额";

            this.textBoxTargetMoney.Name = "textBoxTargetMoney";
            this.textBoxTargetMoney.Location = new System.Drawing.Point(100, 45);
            this.textBoxTargetMoney.Size = new System.Drawing.Size(140, 21);
            this.textBoxTargetMoney.MaxLength = 21;
            this.textBoxTargetMoney.TextAlign = HorizontalAlignment.Right;
            this.textBoxTargetMoney.Text = sourceMoney.ToString("0.00");

            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Text = "确定(&O)";
            this.buttonOK.Location = new System.Drawing.Point(60, 85);
            this.buttonOK.Size = new System.Drawing.Size(80, 25);
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);

            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Text = "取消(&C)";
            this.buttonCancel.Location = new System.Drawing.Point(160, 85);
            this.buttonCancel.Size = new System.Drawing.Size(80, 25);
            this.buttonCancel.DialogResult = DialogResult.Cancel;

            this.ClientSize = new System.Drawing.Size(260, 125);
            this.Controls.Add(this.labelSourceMoney);
            this.Controls.Add(this.labelTargetMoney);
            this.Controls.Add(this.textBoxTargetMoney);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string strTargetMoney = this.textBoxTargetMoney.Text.Trim();
            if (!ClassData.IsValidNumber(strTargetMoney, true))
            {
                ClassStaticData.ShowMessage(this, "请输入有效的打折后总金额。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.textBoxTargetMoney.Focus();
                return;
            }
            ClassStaticData.UserInputNubmer = Decimal.Parse(strTargetMoney);
            this.DialogResult = DialogResult.OK;
        }
    }
}
