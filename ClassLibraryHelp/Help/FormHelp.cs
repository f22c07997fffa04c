/*
 * Shows read-only help for one window. The constructor builds the controls, sets the caption from
 * the title, and fills the text box through GetHelpText, which looks up 帮助信息 by exact window title
 * in the help database. Missing or whitespace-only content and database errors all become readable
 * text instead of an exception.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryData;

namespace ClassLibraryHelp.Help
{
    /// <summary>
    /// 帮助窗口：按窗口标题从帮助信息库（HelpInfo.MDB 的“帮助信息”表）读出帮助内容并显示。
    /// </summary>
    public class FormHelp : Form
    {
        private string WindowTitle;
        private RichTextBox richTextBoxHelp;
        private Button buttonClose;

        public FormHelp(string WindowTitle)
        {
            this.WindowTitle = WindowTitle;
            InitializeComponent();
            this.Text = "帮助 - " + WindowTitle;
            richTextBoxHelp.Text = GetHelpText();
        }

        private void InitializeComponent()
        {
            this.richTextBoxHelp = new RichTextBox();
            this.buttonClose = new Button();
            this.SuspendLayout();
            // 
            // richTextBoxHelp
            // 
            this.richTextBoxHelp.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.richTextBoxHelp.BackColor = SystemColors.Window;
            this.richTextBoxHelp.Location = new Point(12, 12);
            this.richTextBoxHelp.Name = "richTextBoxHelp";
            this.richTextBoxHelp.ReadOnly = true;
            this.richTextBoxHelp.Size = new Size(496, 330);
            this.richTextBoxHelp.TabIndex = 0;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Location = new Point(418, 350);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(90, 25);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "关闭&C";
            // 
            // FormHelp
            // 
            this.CancelButton = this.buttonClose;
            this.ClientSize = new Size(520, 386);
            this.Controls.Add(this.richTextBoxHelp);
            this.Controls.Add(this.buttonClose);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormHelp";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 该窗口标题的帮助内容；没有时说明没有。
        /// </summary>
        private string GetHelpText()
        {
            try
            {
                DataSet ds = ClassDataBase.Query(ClassStaticData.localHelpInfoConnectionString,
                    "SELECT 帮助内容 FROM 帮助信息 WHERE 窗口标题=@p0", WindowTitle);
                if (ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0]["帮助内容"].ToString().Trim() != "")
                {
                    return ds.Tables[0].Rows[0]["帮助内容"].ToString();
                }
                return "暂时没有“" + WindowTitle + "”的帮助信息。";
            }
            catch (Exception ex)
            {
                return "读取“" + WindowTitle + "”的帮助信息失败：" + ex.Message;
            }
        }
    }
}
