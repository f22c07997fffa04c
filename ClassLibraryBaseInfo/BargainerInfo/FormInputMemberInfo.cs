using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryData;

namespace ClassLibraryBaseInfo.BargainerInfo
{
    public partial class FormInputMemberInfo : Form
    {
        /// <summary>
        /// Owning list window; it is used only to reselect the renamed row after
        /// UpdateBargainerName succeeds.
        /// </summary>
        private FormBargainer ParentWindow;
        /// <summary>
        /// The name of the record being edited, or "" in add mode. Almost every handler branches on
        /// it, and it is replaced by the new member ID after a successful update.
        /// </summary>
        private string OperatingBargainerName = "";
        /// <summary>
        /// True while the controls hold changes that have not been saved; FormClosing reads it to
        /// decide whether to prompt.
        /// </summary>
        private bool DataModified;

        /// <summary>
        /// FB must be non-null if UpdateBargainerName is ever reached. BargainerName picks the
        /// mode, and the lookup in GetBargainerInfo matches it case-insensitively.
        /// </summary>
        public FormInputMemberInfo(FormBargainer FB, string BargainerName)
        {
            InitializeComponent();
            ParentWindow = FB;
            OperatingBargainerName = BargainerName;
        }

        private void FormInputMemberInfo_Load(object sender, EventArgs e)
        {
            ClassLibraryCommon.ClassInterface.SetImeToHangul(this.Controls);
            this.KeyPreview = true;
        }
        /// <summary>
        /// Ensures the setup in the Activated handler runs once, not each time the form regains
        /// focus after a message box or the help dialog.
        /// </summary>
        private bool FirstActive = true;
        private void FormInputMemberInfo_Activated(object sender, EventArgs e)
        {
            if (FirstActive)
            {
                FirstActive = false;
                // Disabled first, but filling textBoxMemberID below fires its TextChanged handler,
                // which re-enables the button whenever the text differs from
                // OperatingBargainerName. In add mode, a non-empty auto ID therefore leaves it
                // enabled.
                buttonCheckBargainerNameDup.Enabled = false;
                if (OperatingBargainerName != "")
                {
                    // The title changes in edit mode, and the F1 handler passes this title to the
                    // help window.
                    this.Text = "修改会员基本信息";
                    GetBargainerInfo();
                    textBoxMemberID.Focus();
                }
                else
                {
                    // Index 0 is the "尚未选择" placeholder, which SexText turns into an empty string
                    // when saving.
                    comboBoxSex.SelectedIndex = 0;
                    buttonAutoID_Click(sender, e);
                    textBoxName.Focus();
                }
                // Loading values and generating the ID fire the change handlers, which set
                // DataModified and enable the save buttons. These three lines undo that so a
                // freshly opened form counts as unchanged.
                DataModified = false;
                buttonSaveNew.Enabled = false;
                buttonSaveQuit.Enabled = false;
            }
        }

        /// <summary>
        /// Fills the controls from the shared member list. It finds the row by a linear,
        /// case-insensitive scan of the "往来单位名称" column over the first RowCount rows and uses the
        /// first match.
        /// </summary>
        private void GetBargainerInfo()
        {
            bool BargainerExist = false;
            int RowPosition = 0;
            for (int i = 0; i < ClassStaticData.Bargainer.RowCount; i++)
            {
                if (OperatingBargainerName.ToUpper() == ClassLibraryData.ClassStaticData.Bargainer.BargainerListDS.Tables[0].Rows[i]["往来单位名称"].ToString().ToUpper())
                {
                    BargainerExist = true;
                    RowPosition = i;
                    break;
                }
            }
            if (BargainerExist)
            {
                // The member ID shown is the "往来单位名称" value itself. Other member fields come from
                // the columns named below, such as sex from "负责人" and join date from "账号".
                textBoxMemberID.Text = ClassLibraryData.ClassStaticData.Bargainer.BargainerListDS.Tables[0].Rows[RowPosition]["往来单位名称"].ToString();
                textBoxName.Text = ClassLibraryData.ClassStaticData.Bargainer.BargainerListDS.Tables[0].Rows[RowPosition]["往来单位简称"].ToString(); ;
                string SEX = ClassLibraryData.ClassStaticData.Bargainer.BargainerListDS.Tables[0].Rows[RowPosition]["负责人"].ToString();
                if (SEX == "男")
                {
                    comboBoxSex.SelectedIndex = 1;
                }
                else if (SEX == "女")
                {
                    comboBoxSex.SelectedIndex = 2;
                }
                else
                {
                    comboBoxSex.SelectedIndex = 0;
                }
                string Date1 = ClassLibraryData.ClassStaticData.Bargainer.BargainerListDS.Tables[0].Rows[RowPosition]["账号"].ToString();
                // An empty date column leaves the picker at its current value; a non-empty one is
                // passed to DateTime.Parse.
                if (Date1.Length > 0)
                {
                    dateTimePickerJoinDate.Value = System.DateTime.Parse(Date1);
                }
                textBoxID.Text = ClassLibraryData.ClassStaticData.Bargainer.BargainerListDS.Tables[0].Rows[RowPosition]["税号"].ToString();
                textBoxTel.Text = ClassLibraryData.ClassStaticData.Bargainer.BargainerListDS.Tables[0].Rows[RowPosition]["联系电话"].ToString();
                string Date2 = ClassLibraryData.ClassStaticData.Bargainer.BargainerListDS.Tables[0].Rows[RowPosition]["开户行"].ToString();
                if (Date2.Length > 0)
                {
                    dateTimePickerBirthday.Value = System.DateTime.Parse(Date2);
                }
                textBoxEmail.Text = ClassLibraryData.ClassStaticData.Bargainer.BargainerListDS.Tables[0].Rows[RowPosition]["Email"].ToString();
                textBoxAddress.Text = ClassLibraryData.ClassStaticData.Bargainer.BargainerListDS.Tables[0].Rows[RowPosition]["邮政地址"].ToString();
                textBoxPostCode.Text = ClassLibraryData.ClassStaticData.Bargainer.BargainerListDS.Tables[0].Rows[RowPosition]["邮政编码"].ToString();
                textBoxQQ.Text = ClassLibraryData.ClassStaticData.Bargainer.BargainerListDS.Tables[0].Rows[RowPosition]["传真"].ToString();
                textBoxMSN.Text = ClassLibraryData.ClassStaticData.Bargainer.BargainerListDS.Tables[0].Rows[RowPosition]["网址"].ToString();
            }
            else
            {
                // No matching row: the user is told, and the form closes instead of opening with
                // empty fields.
                ClassLibraryData.ClassStaticData.ShowMessage(this, "装载会员基本信息失败，请向管理员汇报此问题。", "装载会员基本信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
            }
        }

        private void FormInputMemberInfo_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see keys before the focused control, so Enter is turned
            // into Tab and moves focus to the next field.
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
            else if (e.KeyCode == Keys.F1)
            {
                e.Handled = true;
                // The help window receives the trimmed form title, so add mode and edit mode open
                // different help text.
                ClassLibraryHelp.Help.FormHelp fHelp = new ClassLibraryHelp.Help.FormHelp(Text.Trim());
                fHelp.ShowDialog();
            }
        }

        /// <summary>
        /// Checks the typed member ID on demand, in this order: it is not blank, it is at most 100
        /// characters, it is not the reserved "一般往来单位", and BargainerNameState reports no
        /// conflicting state. Each failure shows a message and puts focus back on the ID box.
        /// </summary>
        private void buttonCheckBargainerNameDup_Click(object sender, EventArgs e)
        {
            string ErrorMessage = "";
            string NewBargainerName = textBoxMemberID.Text.Trim();
            if (NewBargainerName != "")
            {
                // The length check reports through ErrorMessage, so an empty string after the call
                // means the ID passed.
                ClassData.CheckStringLength(NewBargainerName, 100, "会员编号", ref ErrorMessage);
                if (ErrorMessage == "")
                {
                    if (NewBargainerName != "一般往来单位")
                    {
                        // The returned state is compared against four strings: "往来单位", "会员",
                        // "往来单位失效" and "会员失效". Any other value, with no error set, is treated as a
                        // free ID.
                        string x = ClassLibraryData.ClassStaticData.Bargainer.BargainerNameState(NewBargainerName, ref ErrorMessage);
                        if (ErrorMessage == "")
                        {
                            if (x == "往来单位")
                            {
                                ClassLibraryData.ClassStaticData.ShowMessage(this, "您输入的会员编号 “" + NewBargainerName + "” 是一个正在使用的往来单位名称。系统不允许会员编号和往来单位名称重复（包括曾经使用的往来单位名称），请您重新输入一个会员编号。\n", "会员编号无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                textBoxMemberID.SelectAll();
                                textBoxMemberID.Focus();
                            }
                            else if (x == "会员")
                            {
                                ClassLibraryData.ClassStaticData.ShowMessage(this, "您输入的会员编号 “" + NewBargainerName + "” 正在使用，请您重新输入一个会员编号。\n", "会员编号无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                textBoxMemberID.SelectAll();
                                textBoxMemberID.Focus();
                            }
                            else if (x == "往来单位失效")
                            {
                                ClassLibraryData.ClassStaticData.ShowMessage(this, "您输入的会员编号 “" + NewBargainerName + "” 是一个曾经使用过的往来单位名称。系统不允许会员编号和往来单位名称重复（包括曾经使用的往来单位名称），请您重新输入一个会员编号。\n", "会员编号无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                textBoxMemberID.SelectAll();
                                textBoxMemberID.Focus();
                            }
                            else if (x == "会员失效")
                            {
                                ClassLibraryData.ClassStaticData.ShowMessage(this, "您输入的会员编号 “" + NewBargainerName + "” 是一个曾经使用过的会员编号，请您重新输入一个会员编号。\n", "会员编号无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                textBoxMemberID.SelectAll();
                                textBoxMemberID.Focus();
                            }
                            else
                            {
                                ClassLibraryData.ClassStaticData.ShowMessage(this, "您输入的会员编号 “" + NewBargainerName + "” 有效，您可以继续输入其它信息了。", "会员编号有效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                // A valid ID moves focus on to the ID-card box.
                                textBoxID.Focus();
                            }
                        }
                        else
                        {
                            ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "往来单位名称检查失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            textBoxMemberID.SelectAll();
                            textBoxMemberID.Focus();
                        }

                    }
                    else
                    {
                        ClassLibraryData.ClassStaticData.ShowMessage(this, "您输入的会员编号 “一般往来单位” 为系统敏感词汇，禁止使用。请更换其他会员编号。\n", "往来单位名称无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        textBoxMemberID.SelectAll();
                        textBoxMemberID.Focus();
                    }
                }
                else
                {
                    ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, "会员编号不能为空，请您输入会员编号。", "会员编号无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBoxMemberID.Focus();
            }
        }

        /// <summary>
        /// Thin wrapper around BargainerNameExist; unlike BargainerNameState, it does not tell
        /// member IDs apart from bargainer names or inactive ones.
        /// </summary>
        bool DuplicateBargainerName(string BargainerName)
        {
            return ClassStaticData.Bargainer.BargainerNameExist(BargainerName);
        }

        private void buttonSaveNew_Click(object sender, EventArgs e)
        {
            // CheckData returns "" when every rule passes, so an empty result is the only way to
            // reach the save.
            string ErrorMessage = CheckData();
            if (ErrorMessage == "")
            {
                ClassWaitMessage WaitMessage = new ClassWaitMessage("正在保存数据，请稍候......");
                WaitMessage.Show();
                if (SaveBargainerBaseInfo(ref ErrorMessage))
                {
                    WaitMessage.Hide();
                    // ClearInfo empties the text fields and resets sex, and the next line writes a
                    // fresh auto ID. Both fire the change handlers, so the buttons and
                    // DataModified are reset afterwards. The two date pickers keep their last
                    // values.
                    ClearInfo();
                    buttonAutoID_Click(sender, e);
                    buttonSaveNew.Enabled = false;
                    buttonSaveQuit.Enabled = false;
                    textBoxName.Focus();
                    DataModified = false;
                }
                else
                {
                    WaitMessage.Hide();
                    // The numeric code is appended to whatever message the data layer returned, so
                    // the user sees both.
                    ErrorMessage += "错误代码：0504010238。保存会员基本信息失败。\n";
                    ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "保存会员基本信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Builds a single message listing every problem found. It returns "" when nothing was
        /// added after the header line, and the text otherwise.
        /// </summary>
        private string CheckData()
        {
            string ErrorMessage = "";
            string MessageBoxShow = "请检查以下项目：\n";
            string NewBargainerName = textBoxMemberID.Text.Trim();
            if (NewBargainerName != "")
            {
                if (NewBargainerName != "一般往来单位")
                {
                    // In edit mode, an unchanged ID (exact, case-sensitive comparison) skips the
                    // lookup, so a record does not conflict with itself. The TextChanged handler
                    // compares case-insensitively.
                    if (OperatingBargainerName != NewBargainerName)
                    {
                        string x = ClassLibraryData.ClassStaticData.Bargainer.BargainerNameState(NewBargainerName, ref ErrorMessage);
                        if (ErrorMessage == "")
                        {
                            if (x == "会员")
                            {
                                MessageBoxShow += "您输入的会员编号 “" + NewBargainerName + "” 已经存在，请您重新输入一个会员编号。\n";
                            }
                            else if (x == "往来单位")
                            {
                                MessageBoxShow += "您输入的会员编号 “" + NewBargainerName + "” 已经被系统中的一个往来单位使用。系统不允许会员和往来单位使用同样的编号，请您重新输入一个会员编号。\n";
                            }
                            else if (x == "会员失效")
                            {
                                MessageBoxShow += "您输入的会员编号 “" + NewBargainerName + "” 是一个曾经使用过的会员，请您重新输入一个会员编号。\n";
                            }
                            else if (x == "往来单位失效")
                            {
                                MessageBoxShow += "您输入的会员编号 “" + NewBargainerName + "” 是一个曾使用过的往来单位名称。系统不允许会员和往来单位使用同样的编号（包括曾经使用的往来单位名称），请您重新输入一个会员编号。\n";
                            }
                        }
                        else
                        {
                            // A lookup failure is moved into the list and ErrorMessage is cleared.
                            // Otherwise the same text would be appended a second time after the
                            // length checks.
                            MessageBoxShow += ErrorMessage;
                            ErrorMessage = "";
                        }
                    }
                }
                else
                {
                    MessageBoxShow += "您输入的会员编号 “一般往来单位” 为系统敏感词汇，禁止使用。请更换其他会员编号。\n";
                }
            }
            else
            {
                MessageBoxShow += "会员编号不能为空。\n";
            }

            // The length checks always run, even when the ID is blank or reserved, so all problems
            // are reported at once. The limits are 100 for the ID, Email, MSN and address, 20 for
            // name, phone, ID card and QQ, and 10 for the post code.
            ClassData.CheckStringLength(NewBargainerName, 100, "会员编号", ref ErrorMessage);
            ClassData.CheckStringLength(textBoxName.Text, 20, "姓名", ref ErrorMessage);
            ClassData.CheckStringLength(textBoxTel.Text, 20, "电话", ref ErrorMessage);
            ClassData.CheckStringLength(textBoxID.Text, 20, "身份证号", ref ErrorMessage);
            ClassData.CheckStringLength(textBoxEmail.Text, 100, "Email", ref ErrorMessage);
            ClassData.CheckStringLength(textBoxPostCode.Text, 10, "邮政编码", ref ErrorMessage);
            ClassData.CheckStringLength(textBoxQQ.Text, 20, "QQ号", ref ErrorMessage);
            ClassData.CheckStringLength(textBoxMSN.Text, 100, "MSN账号", ref ErrorMessage);
            ClassData.CheckStringLength(textBoxAddress.Text, 100, "地址", ref ErrorMessage);

            if (ErrorMessage != "")
            {
                MessageBoxShow += ErrorMessage;
            }
            // Example: all fields valid means nothing was appended, MessageBoxShow still equals
            // the header, and "" is returned.
            if (MessageBoxShow == "请检查以下项目：\n")
            {
                MessageBoxShow = "";
            }
            return MessageBoxShow;
        }

        /// <summary>
        /// Picks insert or update from OperatingBargainerName. Setting DataModified to the opposite
        /// of the result means a failed save still triggers the prompt on close, and a successful
        /// one does not.
        /// </summary>
        private bool SaveBargainerBaseInfo(ref string ErrorMessage)
        {
            bool Result = false;
            if (OperatingBargainerName == "")
            {
                if (InsertBargainerInfo(ref ErrorMessage))
                {
                    Result = true;
                }
            }
            else
            {
                if (UpdateBargainerInfo(ref ErrorMessage))
                {
                    Result = true;
                }
            }
            DataModified = !Result;
            return Result;
        }

        private bool InsertBargainerInfo(ref string ErrorMessage)
        {
            bool Result = false;
            // All text fields are trimmed, and both dates are sent as "yyyy-MM-dd" strings. The ID
            // goes first and the values follow in the order AddMember takes them.
            Result = ClassStaticData.Bargainer.AddMember(textBoxMemberID.Text.Trim(), textBoxName.Text.Trim(), SexText(),
                dateTimePickerJoinDate.Value.ToString("yyyy-MM-dd"), textBoxID.Text.Trim(), textBoxTel.Text.Trim(),
                dateTimePickerBirthday.Value.ToString("yyyy-MM-dd"), textBoxEmail.Text.Trim(), textBoxAddress.Text.Trim(),
                textBoxPostCode.Text.Trim(), textBoxQQ.Text.Trim(), textBoxMSN.Text.Trim(), ref ErrorMessage);
            return Result;
        }

        /// <summary>
        /// 性别存“男”、“女”，尚未选择时为空。
        /// </summary>
        private string SexText()
        {
            // Relies on the designer's item order (placeholder, "男", "女"), so the text saved for
            // index 1 or 2 is the same value GetBargainerInfo maps back to that index.
            return comboBoxSex.SelectedIndex > 0 ? comboBoxSex.Text : "";
        }

        /// <summary>
        /// Resets only the text fields and the sex combo box; the date pickers are left unchanged.
        /// </summary>
        private void ClearInfo()
        {
            textBoxMemberID.Text = "";
            textBoxName.Text = "";
            comboBoxSex.SelectedIndex = 0;
            textBoxTel.Text = "";
            textBoxID.Text = "";
            textBoxEmail.Text = "";
            textBoxPostCode.Text = "";
            textBoxAddress.Text = "";
            textBoxQQ.Text = "";
            textBoxMSN.Text = "";
        }

        private bool UpdateBargainerInfo(ref string ErrorMessage)
        {
            bool Result = false;
            // The old name comes first so the data layer can find the existing record when the
            // member ID itself was changed.
            Result = ClassStaticData.Bargainer.UpdateMember(OperatingBargainerName, textBoxMemberID.Text.Trim(), textBoxName.Text.Trim(), SexText(),
                dateTimePickerJoinDate.Value.ToString("yyyy-MM-dd"), textBoxID.Text.Trim(), textBoxTel.Text.Trim(),
                dateTimePickerBirthday.Value.ToString("yyyy-MM-dd"), textBoxEmail.Text.Trim(), textBoxAddress.Text.Trim(),
                textBoxPostCode.Text.Trim(), textBoxQQ.Text.Trim(), textBoxMSN.Text.Trim(), ref ErrorMessage);
            if (Result)
            {
                // After a rename, later saves must target the new ID, and the TextChanged
                // comparison must use it too.
                OperatingBargainerName = textBoxMemberID.Text.Trim();
            }
            return Result;
        }

        /// <summary>
        /// This button is the form's CancelButton, so Esc also lands here. Close goes through
        /// FormClosing, which still offers to save pending changes.
        /// </summary>
        private void buttonCancelQuit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormInputMemberInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A successful save clears DataModified, which is why closing right after Save and
            // Quit does not prompt.
            if (DataModified)
            {
                switch (ClassLibraryData.ClassStaticData.ShowMessage(this, "数据尚未保存，是否保存对数据的修改？", "确认", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    case DialogResult.Yes:
                        {
                            // Yes runs the same validate-and-save path as the buttons. Invalid
                            // data or a failed save sets e.Cancel so the user stays on the form
                            // and does not lose the input.
                            string ErrorMessage = CheckData();
                            if (ErrorMessage == "")
                            {
                                ClassWaitMessage WaitMessage = new ClassWaitMessage("正在保存数据，请稍候......");
                                WaitMessage.Show();
                                if (!SaveBargainerBaseInfo(ref ErrorMessage))
                                {
                                    ErrorMessage += "错误代码：0504031024。保存会员基本信息失败。\n";
                                    ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "保存会员基本信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    e.Cancel = true;
                                }
                                WaitMessage.Hide();
                            }
                            else
                            {
                                ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                e.Cancel = true;
                            }
                            break;
                        }
                    case DialogResult.No: break;
                    case DialogResult.Cancel:
                        {
                            // Cancel keeps the form open without saving. No falls through to the
                            // normal close and drops the changes.
                            e.Cancel = true;
                            break;
                        }
                }

            }
        }

        private void buttonSaveQuit_Click(object sender, EventArgs e)
        {
            string ErrorMessage = CheckData();
            if (ErrorMessage == "")
            {
                ClassWaitMessage WaitMessage = new ClassWaitMessage("正在保存数据，请稍候......");
                WaitMessage.Show();
                if (SaveBargainerBaseInfo(ref ErrorMessage))
                {
                    WaitMessage.Hide();
                    // Called only after a successful save, which has already reset DataModified,
                    // so FormClosing lets the form close without asking.
                    Close();
                }
                else
                {
                    WaitMessage.Hide();
                    ErrorMessage += "错误代码：0504031025。保存会员基本信息失败。\n";
                    ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "保存会员基本信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Any edit marks the form modified. The duplicate check is offered only when the trimmed
        /// ID differs case-insensitively from the name being edited. Example: editing "A100" and
        /// typing "a100" keeps the check button disabled.
        /// </summary>
        private void textBoxMemberID_TextChanged(object sender, EventArgs e)
        {
            DataModified = true;
            string NewBargainerName = textBoxMemberID.Text.Trim();
            if (NewBargainerName.ToUpper() == OperatingBargainerName.ToUpper())
            {
                buttonCheckBargainerNameDup.Enabled = false;
            }
            else
            {
                buttonCheckBargainerNameDup.Enabled = true;
            }
            // Save and New exists only in add mode; in edit mode only Save and Quit is enabled by
            // edits.
            if (OperatingBargainerName == "")
            {
                buttonSaveNew.Enabled = true;
            }
            buttonSaveQuit.Enabled = true;
        }

        /// <summary>
        /// The remaining change handlers all follow one pattern: enable Save and New only in add
        /// mode, always enable Save and Quit, and mark the data modified.
        /// </summary>
        private void textBoxName_TextChanged(object sender, EventArgs e)
        {
            if (OperatingBargainerName == "")
            {
                buttonSaveNew.Enabled = true;
            }
            buttonSaveQuit.Enabled = true;
            DataModified = true;
        }

        private void comboBoxSex_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (OperatingBargainerName == "")
            {
                buttonSaveNew.Enabled = true;
            }
            buttonSaveQuit.Enabled = true;
            DataModified = true;
        }

        private void dateTimePickerJoinDate_ValueChanged(object sender, EventArgs e)
        {
            if (OperatingBargainerName == "")
            {
                buttonSaveNew.Enabled = true;
            }
            buttonSaveQuit.Enabled = true;
            DataModified = true;
        }

        private void textBoxTel_TextChanged(object sender, EventArgs e)
        {
            if (OperatingBargainerName == "")
            {
                buttonSaveNew.Enabled = true;
            }
            buttonSaveQuit.Enabled = true;
            DataModified = true;
        }

        private void textBoxID_TextChanged(object sender, EventArgs e)
        {
            if (OperatingBargainerName == "")
            {
                buttonSaveNew.Enabled = true;
            }
            buttonSaveQuit.Enabled = true;
            DataModified = true;
        }

        /// <summary>
        /// Date pickers report through ValueChanged, so picking a date counts as an edit just like
        /// typing.
        /// </summary>
        private void dateTimePickerBirthday_ValueChanged(object sender, EventArgs e)
        {
            if (OperatingBargainerName == "")
            {
                buttonSaveNew.Enabled = true;
            }
            buttonSaveQuit.Enabled = true;
            DataModified = true;
        }

        private void textBoxEmail_TextChanged(object sender, EventArgs e)
        {
            if (OperatingBargainerName == "")
            {
                buttonSaveNew.Enabled = true;
            }
            buttonSaveQuit.Enabled = true;
            DataModified = true;
        }

        private void textBoxPostCode_TextChanged(object sender, EventArgs e)
        {
            if (OperatingBargainerName == "")
            {
                buttonSaveNew.Enabled = true;
            }
            buttonSaveQuit.Enabled = true;
            DataModified = true;
        }

        private void textBoxAddress_TextChanged(object sender, EventArgs e)
        {
            if (OperatingBargainerName == "")
            {
                buttonSaveNew.Enabled = true;
            }
            buttonSaveQuit.Enabled = true;
            DataModified = true;
        }

        private void textBoxQQ_TextChanged(object sender, EventArgs e)
        {
            if (OperatingBargainerName == "")
            {
                buttonSaveNew.Enabled = true;
            }
            buttonSaveQuit.Enabled = true;
            DataModified = true;
        }

        /// <summary>
        /// Same pattern for the MSN box.
        /// </summary>
        private void textBoxMSN_TextChanged(object sender, EventArgs e)
        {
            if (OperatingBargainerName == "")
            {
                buttonSaveNew.Enabled = true;
            }
            buttonSaveQuit.Enabled = true;
            DataModified = true;
        }

        /// <summary>
        /// Renames the current record in the data layer. On success it adopts the new name and
        /// reselects that row in the parent list. DataModified is kept unchanged across the
        /// SelectRow call.
        /// </summary>
        private bool UpdateBargainerName(string NewBargainerName, ref string ErrorMessage)
        {
            bool Result = false;
            ClassWaitMessage WaitMessage = new ClassWaitMessage("正在更新数据，请稍候......");
            WaitMessage.Show();
            if (ClassLibraryData.ClassStaticData.Bargainer.UpdateBargainerName(OperatingBargainerName, NewBargainerName, ref ErrorMessage))
            {
                DisableBill();
                bool SaveTag = DataModified;
                OperatingBargainerName = NewBargainerName;
                ParentWindow.SelectRow(OperatingBargainerName);
                DataModified = SaveTag;
                WaitMessage.Hide();
                Result = true;
            }
            else
            {
                WaitMessage.Hide();
                ErrorMessage += "错误代码：0510101024。更新会员名称失败。\n";
            }
            return Result;
        }

        private void DisableBill()
        {
        }

        /// <summary>
        /// Asks the data layer for a new member ID. An empty result means generation failed, and
        /// GetNewMemberID has already shown the error.
        /// </summary>
        private void buttonAutoID_Click(object sender, EventArgs e)
        {
            //生成自动编码
            string AutoNumber = GetNewMemberID();

            if (AutoNumber != "")
            {
                // Setting the text fires textBoxMemberID_TextChanged, which marks the form
                // modified and enables the save buttons and the check button.
                textBoxMemberID.Text = AutoNumber;
            }
            else
            {
                // On failure the current ID is selected so the user can type one by hand.
                textBoxMemberID.SelectAll();
                textBoxMemberID.Focus();
            }
        }

        /// <summary>
        /// Wraps the data-layer call in a wait message. It returns "" when ErrorMessage is set,
        /// after showing that error, and returns the generated ID otherwise.
        /// </summary>
        private string GetNewMemberID()
        {
            string Result = "";
            string ErrorMessage = "";

            ClassWaitMessage WaitMessage = new ClassWaitMessage("正在装载数据，请稍候......");
            WaitMessage.Show();

            Result = ClassLibraryData.ClassStaticData.Bargainer.GetNewMemberID(ref ErrorMessage);

            WaitMessage.Hide();
            if (ErrorMessage != "")
            {
                ClassStaticData.ShowMessage(this, ErrorMessage, "自动生成会员编号失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            return Result;
        }
    }

}
