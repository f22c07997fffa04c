/*
 * Pops up one due memo above all other windows, showing its memo time, reminder time and text. The
 * memo time and content passed in identify the memo when 不再提醒 calls ClassStaticData.Memo.SetState;
 * the reminder time is only displayed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryData;

namespace ClassLibraryMemo.Memo
{
    /// <summary>
    /// 记事提醒：显示到时的记事。用户点“不再提醒”后记事设为“已提醒”，主窗口不再每 5 分钟提醒它；
    /// 点“稍后提醒”只关闭窗口。
    /// </summary>
    public class FormMemoRemind : Form
    {
        private DateTime TheTime;
        private string MemoContent;
        private Label labelTime;
        private TextBox textBoxContent;
        private Button buttonRead;
        private Button buttonLater;

        public FormMemoRemind(System.DateTime theTime, System.DateTime configTime, string memoContent)
        {
            TheTime = theTime;
            MemoContent = memoContent;
            InitializeComponent();
            labelTime.Text = "记事时间：" + theTime.ToString("yyyy-MM-dd HH:mm") + "    提醒时间：" + configTime.ToString("yyyy-MM-dd HH:mm");
            textBoxContent.Text = memoContent;
        }

        private void InitializeComponent()
        {
            this.labelTime = new Label();
            this.textBoxContent = new TextBox();
            this.buttonRead = new Button();
            this.buttonLater = new Button();
            this.labelTime.Location = new Point(12, 12);
            this.labelTime.Size = new Size(376, 20);
            this.labelTime.Name = "labelTime";
            this.textBoxContent.Location = new Point(12, 38);
            this.textBoxContent.Size = new Size(376, 120);
            this.textBoxContent.Multiline = true;
            this.textBoxContent.ReadOnly = true;
            this.textBoxContent.ScrollBars = ScrollBars.Vertical;
            this.textBoxContent.Name = "textBoxContent";
            this.buttonRead.Location = new Point(196, 168);
            this.buttonRead.Size = new Size(92, 25);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Text = "不再提醒(&O)";
            this.buttonRead.Click += new EventHandler(this.buttonRead_Click);
            this.buttonLater.Location = new Point(296, 168);
            this.buttonLater.Size = new Size(92, 25);
            this.buttonLater.Name = "buttonLater";
            this.buttonLater.Text = "稍后提醒(&L)";
            this.buttonLater.Click += new EventHandler(this.buttonLater_Click);
            this.Controls.Add(this.labelTime);
            this.Controls.Add(this.textBoxContent);
            this.Controls.Add(this.buttonRead);
            this.Controls.Add(this.buttonLater);
            this.AcceptButton = this.buttonRead;
            this.CancelButton = this.buttonLater;
            this.ClientSize = new Size(400, 205);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Name = "FormMemoRemind";
            this.Text = "记事提醒";
        }

        private void buttonRead_Click(object sender, EventArgs e)
        {
            string FaultDesc = "";
            // On failure the error is shown and the window stays open, so the user can retry or
            // choose 稍后提醒.
            if (!ClassStaticData.Memo.SetState(TheTime, MemoContent, "已提醒", ref FaultDesc))
            {
                ClassStaticData.ShowMessage(this, FaultDesc, "保存提醒状态失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            this.Close();
        }

        private void buttonLater_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
