/*
 * Builds a modal survey dialog in code from the questions and answer texts in
 * ClassStaticData.Survey, with one group box of radio buttons per question. On OK it writes the
 * chosen answer numbers back into Survey.C. The constructor and the click handler each loop over
 * Survey.QuestionCount, and radioButtonAnswers links them: its [question, answer] cells hold the
 * buttons that were created, so the handler can see which one is checked. QuestionCount and the
 * answer texts must not change between construction and the click.
 */
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryData;

namespace ClassLibraryBaseInfo.System
{
    /// <summary>
    /// 问卷调查：退出时显示 ClassStaticData.Survey 中的问题和各自的答案。所选答案（1～4，0 为未答）记入 Survey.C。
    /// “提交并退出”返回 OK，“暂不退出”返回 No（主窗口据此取消退出）。
    /// </summary>
    public class FormSurvey : Form
    {
        /// <summary>
        /// The array is fixed at 4 by 4, so QuestionCount must not exceed four, or the store into
        /// this array throws IndexOutOfRangeException. A cell stays null when its answer text is
        /// blank.
        /// </summary>
        private RadioButton[,] radioButtonAnswers = new RadioButton[4, 4];
        private Button buttonOK;
        private Button buttonNo;

        public FormSurvey()
        {
            this.SuspendLayout();
            // y is the top of the next group box. Each box is 70 high and is followed by an
            // 8-pixel gap, which is why y grows by 78.
            int y = 12;
            for (int i = 0; i < ClassStaticData.Survey.QuestionCount; i++)
            {
                GroupBox groupBox = new GroupBox();
                groupBox.Text = (i + 1).ToString() + ". " + ClassStaticData.Survey.Q[i];
                groupBox.Location = new Point(12, y);
                groupBox.Size = new Size(416, 70);
                string[] answers = { ClassStaticData.Survey.A0[i], ClassStaticData.Survey.A1[i], ClassStaticData.Survey.A2[i], ClassStaticData.Survey.A3[i] };
                for (int j = 0; j < 4; j++)
                {
                    // A blank or null answer is skipped and leaves its grid slot empty; the
                    // answers after it keep their own positions.
                    if (answers[j] == null || answers[j] == "")
                    {
                        continue;
                    }
                    RadioButton radioButton = new RadioButton();
                    radioButton.Text = answers[j];
                    // Lays the answers out in a two-by-two grid, 200 pixels per column and 24 per
                    // row: j=0 is at (10,18), j=1 at (210,18), j=2 at (10,42) and j=3 at (210,42).
                    radioButton.Location = new Point(10 + (j % 2) * 200, 18 + (j / 2) * 24);
                    radioButton.Size = new Size(196, 22);
                    // WinForms makes radio buttons in the same container mutually exclusive, so
                    // each group box allows at most one checked answer.
                    groupBox.Controls.Add(radioButton);
                    radioButtonAnswers[i, j] = radioButton;
                }
                this.Controls.Add(groupBox);
                y += 78;
            }
            this.buttonOK = new Button();
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Text = "提交并退出(&O)";
            // The buttons sit 6 pixels below the last box. With three questions y ends at 246, so
            // the buttons are at 252 and the client height is 289.
            this.buttonOK.Location = new Point(228, y + 6);
            this.buttonOK.Size = new Size(96, 25);
            this.buttonOK.Click += new global::System.EventHandler(this.buttonOK_Click);
            this.buttonNo = new Button();
            this.buttonNo.Name = "buttonNo";
            this.buttonNo.Text = "暂不退出(&N)";
            this.buttonNo.Location = new Point(332, y + 6);
            this.buttonNo.Size = new Size(96, 25);
            // Clicking this button closes the modal dialog with No and needs no handler; through
            // CancelButton, Esc does the same.
            this.buttonNo.DialogResult = DialogResult.No;
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonNo);
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonNo;
            this.ClientSize = new Size(440, y + 43);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "FormSurvey";
            this.Text = "问卷调查";
            this.ResumeLayout(false);
        }

        private void buttonOK_Click(object sender, global::System.EventArgs e)
        {
            for (int i = 0; i < ClassStaticData.Survey.QuestionCount; i++)
            {
                // C[i] is reset to 0 first, so an unanswered question records 0 and not a leftover
                // value. If the third answer is checked, j is 2 and C[i] becomes 3.
                ClassStaticData.Survey.C[i] = 0;
                for (int j = 0; j < 4; j++)
                {
                    if (radioButtonAnswers[i, j] != null && radioButtonAnswers[i, j].Checked)
                    {
                        ClassStaticData.Survey.C[i] = j + 1;
                    }
                }
            }
            // Setting DialogResult closes a modal form by itself; the Close call also closes the
            // form when it is shown modelessly.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
