/*
 * Modal dialog that rates one service by a support agent. The first of three choices is
 * preselected. OK sends the checked choice's text, together with the bill code, to CHK.EvaluateKF
 * and closes with DialogResult.OK only on success. On failure the warning is shown and the dialog
 * stays open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryData;

namespace ClassLibraryMessagerCenter.Message
{
    /// <summary>
    /// 评价客服：对发送留言的客服人员的一次服务（标识码）给出评价，交给在线服务。
    /// </summary>
    public class FormEvaluateKF : Form
    {
        /// <summary>
        /// Supplied by the caller and used only for the EvaluateKF call.
        /// </summary>
        private ClassMessage CHK;
        /// <summary>
        /// Identifies the rated service; it is passed through unchanged.
        /// </summary>
        private string EvaluateBillCode;
        private RadioButton[] radioButtons = new RadioButton[3];
        private Button buttonOK;
        private Button buttonCancel;

        public FormEvaluateKF(ClassMessage CHK, string sendMessageman, string evaluateBillCode)
        {
            this.CHK = CHK;
            EvaluateBillCode = evaluateBillCode;
            Label label = new Label();
            label.Text = "请评价客服“" + sendMessageman + "”的服务：";
            label.Location = new Point(12, 12);
            label.Size = new Size(296, 20);
            this.Controls.Add(label);
            string[] texts = { "满意", "一般", "不满意" };
            // Buttons sit 96 pixels apart, at x = 20, 116 and 212.
            for (int i = 0; i < 3; i++)
            {
                radioButtons[i] = new RadioButton();
                radioButtons[i].Text = texts[i];
                radioButtons[i].Location = new Point(20 + i * 96, 40);
                radioButtons[i].Size = new Size(90, 22);
                this.Controls.Add(radioButtons[i]);
            }
            // One choice is always checked, so evaluate is never left empty when OK is pressed.
            radioButtons[0].Checked = true;
            this.buttonOK = new Button();
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Text = "确定(&O)";
            this.buttonOK.Location = new Point(132, 76);
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel = new Button();
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Text = "取消(&C)";
            this.buttonCancel.Location = new Point(222, 76);
            // Cancel closes the modal dialog through its DialogResult alone, without a handler.
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(320, 114);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FormEvaluateKF";
            this.Text = "评价客服";
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string evaluate = "";
            // The radio buttons share one container, so at most one is checked and its text
            // becomes the rating.
            foreach (RadioButton radioButton in radioButtons)
            {
                if (radioButton.Checked)
                {
                    evaluate = radioButton.Text;
                }
            }
            string warning = "";
            // On failure the method returns without closing, so the user can retry or cancel.
            if (!CHK.EvaluateKF(EvaluateBillCode, evaluate, ref warning))
            {
                ClassStaticData.ShowMessage(this, warning, "评价客服失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
