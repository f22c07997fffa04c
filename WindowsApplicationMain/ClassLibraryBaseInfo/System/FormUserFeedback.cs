/*
 * Shows a fixed-size dialog with a multi-line box for the user's comments. The quit button copies
 * the text into ClassStaticData.Feedback.Content, sets IsQuit and closes with OK. The return
 * button and Esc close with Cancel and leave IsQuit false, so a caller can read IsQuit or the
 * dialog result once the dialog has closed.
 */
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryData;

namespace ClassLibraryBaseInfo.System
{
    /// <summary>
    /// 用户反馈：管理员退出时（有要显示的反馈时）填写意见。“提交并退出”交给反馈服务并设 IsQuit，“返回”不退出。
    /// </summary>
    public class FormUserFeedback : Form
    {
        /// <summary>
        /// IsQuit starts false in each new instance and becomes true only in the quit handler.
        /// </summary>
        public bool IsQuit = false;
        private TextBox textBoxFeedback;
        private Button buttonQuit;
        private Button buttonClose;

        public FormUserFeedback()
        {
            Label label = new Label();
            label.Text = "请留下您对本软件的意见和建议：";
            label.Location = new Point(12, 12);
            label.Size = new Size(376, 20);
            this.textBoxFeedback = new TextBox();
            this.textBoxFeedback.Name = "textBoxFeedback";
            this.textBoxFeedback.Multiline = true;
            this.textBoxFeedback.Location = new Point(12, 36);
            this.textBoxFeedback.Size = new Size(376, 120);
            this.buttonQuit = new Button();
            this.buttonQuit.Name = "buttonQuit";
            this.buttonQuit.Text = "提交并退出(&Q)";
            this.buttonQuit.Location = new Point(188, 166);
            this.buttonQuit.Size = new Size(96, 25);
            this.buttonQuit.Click += new global::System.EventHandler(this.buttonQuit_Click);
            this.buttonClose = new Button();
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Text = "返回(&C)";
            this.buttonClose.Location = new Point(292, 166);
            this.buttonClose.Size = new Size(96, 25);
            // No Click handler is needed here, because a button's DialogResult closes a modal
            // dialog, and CancelButton maps Esc to this button.
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.Controls.Add(label);
            this.Controls.Add(this.textBoxFeedback);
            this.Controls.Add(this.buttonQuit);
            this.Controls.Add(this.buttonClose);
            this.CancelButton = this.buttonClose;
            this.ClientSize = new Size(400, 203);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "FormUserFeedback";
            this.Text = "用户反馈";
        }

        private void buttonQuit_Click(object sender, global::System.EventArgs e)
        {
            // The handler only stores the text as typed, which may be empty; this form does
            // nothing else with it.
            ClassStaticData.Feedback.Content = textBoxFeedback.Text;
            IsQuit = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
