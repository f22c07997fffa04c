/*
 * Quick dialog that creates a member from an ID, a name and a phone number. The constructor clears
 * ClassStaticData.ChoosedMemberID, so after the dialog closes it holds the new ID only if the save
 * succeeded. Save checks that the ID is non-empty, is not the reserved name and has never been
 * used. It also checks field lengths, then calls AddMember with today's date and blanks for the
 * other fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryData;

namespace ClassLibraryBaseInfo.BargainerInfo
{
    /// <summary>
    /// 快速新增会员（会员编号、姓名、电话）：保存后把会员编号写入 ClassStaticData.ChoosedMemberID，取消时为 ""。
    /// </summary>
    public class FormPOSAddMember : Form
    {
        private string MemberID = "";
        private bool Mode = false;

        private TextBox textBoxMemberID;
        private TextBox textBoxName;
        private TextBox textBoxTel;
        private Button buttonSave;
        private Button buttonCancel;

        public FormPOSAddMember(string memberID, bool mode)
        {
            this.MemberID = memberID;
            this.Mode = mode;
            // Must follow the MemberID assignment, because InitializeComponent copies MemberID
            // into the ID box.
            InitializeComponent();
            this.Name = "FormPOSAddMember";
            this.Text = "新增会员";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            // Cleared so that a caller reading it after a cancel sees "".
            ClassStaticData.ChoosedMemberID = "";
        }

        private void InitializeComponent()
        {
            textBoxMemberID = AddField("会员编号", "textBoxMemberID", 15);
            textBoxMemberID.Text = MemberID;
            textBoxName = AddField("姓名", "textBoxName", 47);
            textBoxTel = AddField("电话", "textBoxTel", 79);
            buttonSave = new Button();
            buttonSave.Name = "buttonSave";
            buttonSave.Text = "保存&S";
            buttonSave.SetBounds(174, 116, 80, 26);
            buttonSave.Click += buttonSave_Click;
            buttonCancel = new Button();
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Text = "取消&C";
            buttonCancel.SetBounds(260, 116, 80, 26);
            buttonCancel.DialogResult = DialogResult.Cancel;
            this.ClientSize = new Size(356, 154);
            this.Controls.AddRange(new Control[] { buttonSave, buttonCancel });
            this.AcceptButton = buttonSave;
            this.CancelButton = buttonCancel;
        }

        /// <summary>
        /// Places the label at x 12, three pixels below its text box at x 90; the callers' tops of
        /// 15, 47 and 79 space the rows 32 pixels apart.
        /// </summary>
        private TextBox AddField(string label, string name, int top)
        {
            Label l = new Label();
            l.Text = label;
            l.SetBounds(12, top + 3, 70, 20);
            TextBox t = new TextBox();
            t.Name = name;
            t.SetBounds(90, top, 250, 21);
            this.Controls.Add(l);
            this.Controls.Add(t);
            return t;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            string ErrorMessage = "";
            string MessageBoxShow = "请检查以下项目：\n";
            string NewMemberID = textBoxMemberID.Text.Trim();
            if (NewMemberID == "")
            {
                MessageBoxShow += "会员编号不能为空。\n";
            }
            else if (NewMemberID == "一般往来单位")
            {
                MessageBoxShow += "您输入的会员编号 “一般往来单位” 为系统敏感词汇，禁止使用。请更换其他会员编号。\n";
            }
            else
            {
                // Any non-empty state blocks the ID, retired ones included. If the lookup itself
                // fails, its error text reaches MessageBoxShow below and still blocks the save.
                string x = ClassStaticData.Bargainer.BargainerNameState(NewMemberID, ref ErrorMessage);
                if (x != "" && ErrorMessage == "")
                    MessageBoxShow += "您输入的会员编号 “" + NewMemberID + "” 已经被使用（包括曾经使用的），请您重新输入一个会员编号。\n";
            }
            ClassData.CheckStringLength(NewMemberID, 100, "会员编号", ref ErrorMessage);
            ClassData.CheckStringLength(textBoxName.Text, 20, "姓名", ref ErrorMessage);
            ClassData.CheckStringLength(textBoxTel.Text, 20, "电话", ref ErrorMessage);
            MessageBoxShow += ErrorMessage;
            if (MessageBoxShow != "请检查以下项目：\n")
            {
                ClassStaticData.ShowMessage(this, MessageBoxShow, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The join date is today, formatted as a four-digit year, month and day joined by
            // dashes.
            if (ClassStaticData.Bargainer.AddMember(NewMemberID, textBoxName.Text.Trim(), "", DateTime.Today.ToString("yyyy-MM-dd"), "", textBoxTel.Text.Trim(),
                "", "", "", "", "", "", ref ErrorMessage))
            {
                // Set only after AddMember succeeds, so the caller can read the new ID once the
                // dialog returns OK.
                ClassStaticData.ChoosedMemberID = NewMemberID;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                ErrorMessage += "保存会员基本信息失败。\n";
                ClassStaticData.ShowMessage(this, ErrorMessage, "保存会员基本信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
