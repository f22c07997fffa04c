/*
 * Modal message window for long text: the caption sits on a label and the message in a read-only,
 * scrollable multi-line box. The constructor creates either the Yes and No pair or a single OK
 * button, then sets AcceptButton and CancelButton to match. Each button's DialogResult closes the
 * window with that value. The button fields of the branch not taken remain null.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ClassLibraryMerchandiseOperation.MerchandiseStorage
{
    /// <summary>
    /// 显示较长的提示信息（可滚动）。yesNo 为 false 时只有“确定”按钮；为 true 时有“是”和“否”两个按钮，
    /// ShowDialog 返回 DialogResult.Yes 或 DialogResult.No。
    /// </summary>
    public class FormShowMessage : Form
    {
        private Label labelCaption;
        private TextBox textBoxMessage;
        private Button buttonYes;
        private Button buttonNo;
        private Button buttonOK;

        public FormShowMessage(string caption, string message, bool yesNo)
        {
            this.labelCaption = new Label();
            this.textBoxMessage = new TextBox();
            this.SuspendLayout();

            this.labelCaption.AutoSize = true;
            this.labelCaption.Location = new Point(12, 12);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Text = caption;

            this.textBoxMessage.Location = new Point(12, 36);
            this.textBoxMessage.Multiline = true;
            this.textBoxMessage.Name = "textBoxMessage";
            this.textBoxMessage.ReadOnly = true;
            this.textBoxMessage.ScrollBars = ScrollBars.Both;
            // Word wrap is off so long lines keep their layout and scroll horizontally instead.
            this.textBoxMessage.WordWrap = false;
            this.textBoxMessage.Size = new Size(520, 260);
            // Kept out of the tab order so Tab moves only between the buttons.
            this.textBoxMessage.TabStop = false;
            // Anchored on all sides so the text area grows with the window, while the buttons
            // anchored bottom-right stay in the corner. MinimumSize stops the window from
            // shrinking below 400 by 250.
            this.textBoxMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Line endings are normalised to CRLF, which a multi-line TextBox needs to break
            // lines. Converting CRLF to LF first avoids doubling: "a\r\nb\nc" becomes "a\nb\nc"
            // and then "a\r\nb\r\nc".
            this.textBoxMessage.Text = message.Replace("\r\n", "\n").Replace("\n", "\r\n");

            this.Controls.Add(this.labelCaption);
            this.Controls.Add(this.textBoxMessage);

            if (yesNo)
            {
                this.buttonYes = new Button();
                this.buttonYes.Location = new Point(376, 308);
                this.buttonYes.Name = "buttonYes";
                this.buttonYes.Size = new Size(75, 23);
                this.buttonYes.Text = "是(&Y)";
                this.buttonYes.DialogResult = DialogResult.Yes;
                this.buttonYes.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

                this.buttonNo = new Button();
                this.buttonNo.Location = new Point(457, 308);
                this.buttonNo.Name = "buttonNo";
                this.buttonNo.Size = new Size(75, 23);
                this.buttonNo.Text = "否(&N)";
                this.buttonNo.DialogResult = DialogResult.No;
                this.buttonNo.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

                this.Controls.Add(this.buttonYes);
                this.Controls.Add(this.buttonNo);
                // Enter answers Yes and Escape answers No; closing through the title bar returns
                // DialogResult.Cancel instead.
                this.AcceptButton = this.buttonYes;
                this.CancelButton = this.buttonNo;
            }
            else
            {
                this.buttonOK = new Button();
                this.buttonOK.Location = new Point(457, 308);
                this.buttonOK.Name = "buttonOK";
                this.buttonOK.Size = new Size(75, 23);
                this.buttonOK.Text = "确定(&O)";
                this.buttonOK.DialogResult = DialogResult.OK;
                this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

                this.Controls.Add(this.buttonOK);
                // With only one button, Enter and Escape both return OK.
                this.AcceptButton = this.buttonOK;
                this.CancelButton = this.buttonOK;
            }

            this.ClientSize = new Size(544, 343);
            this.MinimumSize = new Size(400, 250);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormShowMessage";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "提示";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
