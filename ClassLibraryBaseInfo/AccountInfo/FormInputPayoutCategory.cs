/*
 * Dialog for adding or editing one expense sub-category: an empty name passed to the constructor
 * means add mode, and any other name means edit mode for that row. On first activation it fills
 * the top-level category list and, when editing, copies the matching row from
 * ClassStaticData.PayoutCategory into the controls and locks the name and category. Edits to any
 * input set DataModified and enable the save buttons. Saving runs CheckData, then inserts or
 * updates through ClassStaticData.PayoutCategory and mirrors the change into the parent
 * FormPayoutCategory. FormClosing offers to save while DataModified is still true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ClassLibraryBaseInfo.AccountInfo
{
    public partial class FormInputPayoutCategory : Form
    {
        /// <summary>
        /// The list form that opened this dialog; each successful insert or update also updates and
        /// selects the row there.
        /// </summary>
        private FormPayoutCategory ParentWindow;
        /// <summary>
        /// Makes the body of the Activated handler run only once, even though Activated fires every
        /// time the dialog regains focus.
        /// </summary>
        private bool FirstActive = true;
        /// <summary>
        /// True once the user changes an input, and false again after a successful save;
        /// FormClosing asks whether to save only while it is true.
        /// </summary>
        private bool DataModified;
        /// <summary>
        /// Empty in add mode; otherwise the name of the row being edited, which selects between
        /// insert and update and drives the edit-mode locks.
        /// </summary>
        private string OperatingPayoutCategoryName = "";

        public FormInputPayoutCategory(FormPayoutCategory WIW, string PayoutCategoryName)
        {
            InitializeComponent();
            ParentWindow = WIW;
            OperatingPayoutCategoryName = PayoutCategoryName;
        }

        /// <summary>
        /// KeyPreview lets the form's KeyDown handler see Enter and F1 before the focused control
        /// does.
        /// </summary>
        private void FormInputPayoutCategory_Load(object sender, EventArgs e)
        {
            this.KeyPreview = true;
            ClassLibraryCommon.ClassInterface.SetImeToHangul(this.Controls);
            SetToolTips();
        }

        /// <summary>
        /// The tooltips show each button's Alt shortcut, matching the &amp;-marked letter in its
        /// caption.
        /// </summary>
        private void SetToolTips()
        {
            toolTip.SetToolTip(buttonCancelQuit, " Alt+C ");
            toolTip.SetToolTip(buttonCheckShortNameDup, " Alt+V ");
            toolTip.SetToolTip(buttonSaveQuit, " Alt+Q ");
            toolTip.SetToolTip(buttonSaveNew, " Alt+S ");
        }

        private void FormInputPayoutCategory_Activated(object sender, EventArgs e)
        {
            // Data loading happens here rather than in Load, and the flag is cleared first so that
            // later activations skip it.
            if (this.FirstActive)
            {
                ///只执行一次的代码
                this.FirstActive = false;

                //装载一级分类
                LoadSummaryCategoryList("支出");
                // Choosing index 0 fires SelectedIndexChanged, which marks the form as modified;
                // the reset at the end of this block undoes that.
                this.comboBoxSummaryCategory.SelectedIndex = 0;

                ClassLibraryCommon.ClassWaitMessage ClassSendMessage = new ClassLibraryCommon.ClassWaitMessage("正在装载数据，请稍候......");
                ClassSendMessage.Show();

                // Edit mode: the row is loaded and the name and top-level category are locked,
                // because the name can't change after saving.
                if (OperatingPayoutCategoryName != "")
                {
                    this.Text = "修改支出分类基本信息";
                    GetPayoutInfo();
                    ClassSendMessage.Hide();
                    this.textBoxPayoutName.Enabled = false;
                    this.comboBoxSummaryCategory.Enabled = false;
                    this.labelNameTip.ForeColor = System.Drawing.SystemColors.InactiveCaption;
                    this.labelSummaryCategoryTip.ForeColor = System.Drawing.SystemColors.InactiveCaption;
                    comboBoxSummaryCategory.Focus();
                }
                else
                {
                    // Add mode starts with the new entry enabled.
                    this.checkBoxEnable.Enabled = true;
                    this.checkBoxEnable.Checked = true;
                    ClassSendMessage.Hide();
                    this.textBoxPayoutName.Focus();
                }

                // Filling the controls above fired the change handlers, which set DataModified and
                // enabled the buttons; this resets the form to an unmodified state so that only
                // real user edits enable saving.
                this.DataModified = false;
                this.buttonCheckShortNameDup.Enabled = false;
                this.buttonSaveNew.Enabled = false;
                this.buttonSaveQuit.Enabled = false;
            }
        }
    
        //装载一级分类列表
        private void LoadSummaryCategoryList(string Category)
        {
            // Loads the shared top-level category list, then fills the combo box with the entries
            // for the given kind; on failure the combo box is left unfilled and the message
            // carries the load error plus a fixed error code.
            string ErrorMessage = "";

            if (ClassLibraryData.ClassStaticData.Account.LoadSummaryCategoryList(ref ErrorMessage))
            {
                ClassLibraryData.ClassStaticData.Account.FillLoadSummaryCategoryComboBox(ref comboBoxSummaryCategory, Category);
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0608251500。装载一级分类列表失败。\n";
                ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "装载一级分类列表失败", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }

        //保存并新增
        private void buttonSaveNew_Click(object sender, EventArgs e)
        {
            // CheckData returns an empty string when every check passes, and otherwise returns the
            // whole list of problems to show.
            string ErrorMessage = CheckData();
            if (ErrorMessage == "")
            {
                ClassLibraryCommon.ClassWaitMessage ClassSendMessage = new ClassLibraryCommon.ClassWaitMessage("正在保存数据，请稍候......");
                ClassSendMessage.Show();
                if (this.SavePayoutBaseInfo(ref ErrorMessage))
                {
                    ClassSendMessage.Hide();
                    // After a successful save the form stays open for the next entry; the
                    // top-level category and enabled state keep their values, so related entries
                    // can be added quickly.
                    ClearInfo();
                    // ClearInfo fired the TextChanged handlers, which re-enabled the buttons and
                    // set DataModified, so these lines turn them back off.
                    this.buttonSaveQuit.Enabled = false;
                    this.buttonSaveNew.Enabled = false;
                    this.buttonCheckShortNameDup.Enabled = false;
                    this.textBoxPayoutName.Focus();
                    this.DataModified = false;
                }
                else
                {
                    ClassSendMessage.Hide();
                    ErrorMessage = ErrorMessage + "错误代码：0503111844。保存二级分类基本信息失败。\n";
                    ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "保存二级分类基本信息失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        //保存二级分类基本信息
        private bool SavePayoutBaseInfo(ref string ErrorMessage)
        {
            // Inserts in add mode and updates in edit mode, selected by
            // OperatingPayoutCategoryName.
            bool SaveSuccess = false;

            if (this.OperatingPayoutCategoryName == "")
            {
                if (InsertPayoutInfo(ref ErrorMessage))
                {
                    SaveSuccess = true;
                }
            }
            else
            {
                if (this.UpdatePayoutInfo(ref ErrorMessage))
                {
                    SaveSuccess = true;
                }
            }

            // A failed save keeps the form marked as modified, so closing still asks about unsaved
            // data; a successful one clears the mark.
            this.DataModified = !SaveSuccess;

            return SaveSuccess;
        }

        //新增二级分类信息
        private bool InsertPayoutInfo(ref string ErrorMessage)
        {
            // The name is trimmed before saving, while the memo is saved exactly as typed.
            bool InsertSuccess = false;

            string PayoutName = textBoxPayoutName.Text.Trim();
            // The check box is stored as one of two status strings: the check box's own caption
            // when checked, otherwise the other string.
            string IsEnable = "无效";

            if (this.checkBoxEnable.Checked)
            {
                IsEnable = "有效";
            }

            string SummaryCategory = this.comboBoxSummaryCategory.Text;
            string Memo = this.richTextBoxMemo.Text;

            // The parent list is only updated after the data layer reports success, so the two
            // never disagree about a failed insert.
            if (ClassLibraryData.ClassStaticData.PayoutCategory.Add(PayoutName, SummaryCategory, IsEnable, Memo, ref ErrorMessage))
            {
                this.ParentWindow.AddDS(PayoutName);
                this.ParentWindow.SelectRow(PayoutName);
                InsertSuccess = true;
            }

            return InsertSuccess;
        }

        //修改二级分类信息
        private bool UpdatePayoutInfo(ref string ErrorMessage)
        {
            bool UpdateSuccess = false;

            // In edit mode the name box is disabled and holds the loaded name, so the same value
            // is passed to UpdateDS as both of its first two arguments.
            string PayoutName = this.textBoxPayoutName.Text.Trim();
            string IsEnable = "无效";
            if (this.checkBoxEnable.Checked)
            {
                IsEnable = "有效";
            }
            string SummaryCategory = this.comboBoxSummaryCategory.Text;
            string Memo = this.richTextBoxMemo.Text;

            if (ClassLibraryData.ClassStaticData.PayoutCategory.Update(PayoutName, SummaryCategory, IsEnable, Memo, ref ErrorMessage))
            {
                this.ParentWindow.UpdateDS(PayoutName, PayoutName, SummaryCategory, IsEnable, Memo);
                this.ParentWindow.SelectRow(PayoutName);
                UpdateSuccess = true;
            }

            return UpdateSuccess;
        }

        //清除输入信息
        private void ClearInfo()
        {
            // Only the name and memo are cleared; the top-level category and the check box keep
            // their values.
            textBoxPayoutName.Text = "";
            richTextBoxMemo.Text = "";
        }

        //检查是否重复
        private void buttonCheckShortNameDup_Click(object sender, EventArgs e)
        {
            // The manual check runs in this order: length (at most 20), then non-empty, then
            // existence in the data layer.
            string PayoutName = textBoxPayoutName.Text.Trim();
            string ErrorMessage = "";
            ClassLibraryCommon.ClassData.CheckStringLength(PayoutName, 20, "二级分类名称", ref ErrorMessage);
            if (ErrorMessage == "")
            {
                if (PayoutName != "")
                {
                    ClassLibraryCommon.ClassWaitMessage ClassSendMessage = new ClassLibraryCommon.ClassWaitMessage("正在检查数据，请稍候......");
                    // A match means the name is taken and focus returns to the name box; otherwise
                    // focus moves on to the memo.
                    if (DuplicateShortName(textBoxPayoutName.Text.Trim()))
                    {
                        ClassSendMessage.Hide();
                        ClassLibraryData.ClassStaticData.ShowMessage(this, "您输入的二级分类 “" + PayoutName + "” 已经存在，请核对。", "二级分类重复", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        textBoxPayoutName.Focus();
                    }
                    else
                    {
                        ClassSendMessage.Hide();
                        ClassLibraryData.ClassStaticData.ShowMessage(this, "您输入的二级分类 “" + PayoutName + "” 有效，您可以继续输入其它信息了。", "二级分类有效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        richTextBoxMemo.Focus();
                    }
                }
                else
                {
                    ClassLibraryData.ClassStaticData.ShowMessage(this, "二级分类不能为空，请您输入二级分类。", "二级分类无效", MessageBoxButtons.OK);
                    textBoxPayoutName.Focus();
                }
            }
            else
            {
                // Selecting the text lets the user retype the too-long name straight away.
                ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "二级分类名称无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                textBoxPayoutName.SelectAll();
                textBoxPayoutName.Focus();
            }
        }

        //检查数据
        private string CheckData()
        {
            // Each failed check appends one line after this header; if nothing was appended the
            // header is swapped for "", which callers treat as success.
            string ErrorMessage = "请检查以下项目：\n";
            string SingleCheckError = "";

            //检查 PayoutName
            string PayoutName = textBoxPayoutName.Text.Trim();
            // The name is only checked in add mode, because in edit mode it is locked and already
            // exists. Example: in add mode with an empty name and the placeholder category
            // selected, the result is the header plus two lines.
            if (OperatingPayoutCategoryName == "")
            {
                if (PayoutName != "")
                {
                    ClassLibraryCommon.ClassData.CheckStringLength(PayoutName, 20, "二级分类", ref SingleCheckError);
                    if (SingleCheckError == "")
                    {
                        if (DuplicateShortName(PayoutName))
                        {
                            ErrorMessage = ErrorMessage + "二级分类 “" + PayoutName + "” 已经存在。\n";
                        }
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + SingleCheckError;
                    }
                }
                else
                {
                    ErrorMessage = ErrorMessage + "“二级分类”不能为空。\n";
                }
            }

            //检查 SummaryCategory
            if (comboBoxSummaryCategory.Text.Trim() == "- 请选择 -")
            {
                ErrorMessage = ErrorMessage + "“一级分类”不能为空。\n";
                comboBoxSummaryCategory.Focus();
            }

            //检查 Memo
            SingleCheckError = "";
            // The memo is limited to 200 characters, and it is checked in both modes.
            ClassLibraryCommon.ClassData.CheckStringLength(richTextBoxMemo.Text, 200, "说明", ref SingleCheckError);
            if (SingleCheckError != "")
            {
                ErrorMessage = ErrorMessage + SingleCheckError;
            }

            //检查是否有错
            if (ErrorMessage == "请检查以下项目：\n")
            {
                ErrorMessage = "";
            }

            return ErrorMessage;
        }

        //检查二级分类是否重复
        private bool DuplicateShortName(string PayoutName)
        {
            // Existence is decided entirely by PayoutNameExist in the data layer.
            return ClassLibraryData.ClassStaticData.PayoutCategory.PayoutNameExist(PayoutName);
        }

        private void buttonSaveQuit_Click(object sender, EventArgs e)
        {
            string ErrorMessage = CheckData();
            if (ErrorMessage == "")
            {
                ClassLibraryCommon.ClassWaitMessage ClassSendMessage = new ClassLibraryCommon.ClassWaitMessage("正在保存数据，请稍候......");
                ClassSendMessage.Show();
                // On success DataModified is already false, so Close does not bring up the
                // unsaved-data prompt.
                if (SavePayoutBaseInfo(ref ErrorMessage))
                {
                    ClassSendMessage.Hide();
                    //保存成功后退出
                    this.Close();
                }
                else
                {
                    ClassSendMessage.Hide();
                    ErrorMessage = ErrorMessage + "错误代码：0503140133。保存二级分类基本信息失败。\n";
                    ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "保存二级分类信息失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void FormInputPayoutCategory_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter moves focus like Tab in every control except the memo, where it inserts a
                // new line.
                if (this.ActiveControl != richTextBoxMemo)
                {
                    SendKeys.Send("{TAB}");
                }
            }
            else if (e.KeyCode == Keys.F1)
            {
                e.Handled = true;
                // Help opens on the topic named by the window title, which differs between add
                // mode and edit mode.
                ClassLibraryHelp.Help.FormHelp FormHelp = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim());
                FormHelp.ShowDialog();
            }
        }

        //显示二级分类信息
        private void GetPayoutInfo()
        {
            bool FoundPayout = false;
            int PayoutIndex = 0;
            // Linear search for the row being edited, comparing names case-insensitively through
            // ToUpper; the first match wins.
            for (int i = 0; i < ClassLibraryData.ClassStaticData.PayoutCategory.RowCount; i++)
            {
                if (ClassLibraryData.ClassStaticData.PayoutCategory.PayoutCategoryListDS.Tables[0].Rows[i]["支出分类"].ToString().ToUpper() == OperatingPayoutCategoryName.ToUpper())
                {
                    FoundPayout = true;
                    PayoutIndex = i;
                    break;
                }
            }
            if (FoundPayout)
            {
                textBoxPayoutName.Text = ClassLibraryData.ClassStaticData.PayoutCategory.PayoutCategoryListDS.Tables[0].Rows[PayoutIndex]["支出分类"].ToString();

                string SummaryEnable = ClassLibraryData.ClassStaticData.PayoutCategory.PayoutCategoryListDS.Tables[0].Rows[PayoutIndex]["状态"].ToString();
                // A "固定" status keeps the entry enabled and locks the check box, category and
                // memo, so these fixed entries can't be edited in this dialog.
                if (SummaryEnable == "固定")
                {
                    checkBoxEnable.Checked = true;
                    checkBoxEnable.Enabled = false;
                    comboBoxSummaryCategory.Enabled = false;
                    richTextBoxMemo.Enabled = false;
                }
                else if (SummaryEnable == "有效")
                {
                    checkBoxEnable.Checked = true;
                    checkBoxEnable.Enabled = true;
                    comboBoxSummaryCategory.Enabled = true;
                    richTextBoxMemo.Enabled = true;
                }
                else
                {
                    // Any status other than the two above loads the entry as disabled, with the
                    // category and memo locked.
                    checkBoxEnable.Checked = false;
                    checkBoxEnable.Enabled = true;
                    comboBoxSummaryCategory.Enabled = false;
                    richTextBoxMemo.Enabled = false;
                    this.buttonSaveNew.Enabled = false;
                    this.buttonSaveQuit.Enabled = false;
                }

                string SummaryCategory = ClassLibraryData.ClassStaticData.PayoutCategory.PayoutCategoryListDS.Tables[0].Rows[PayoutIndex]["核算类别"].ToString();
                // Selects the stored top-level category by its text; this fires
                // SelectedIndexChanged, which also shows that category's description.
                ClassLibraryCommon.ClassData.SetText(ref comboBoxSummaryCategory, SummaryCategory);

                richTextBoxMemo.Text = ClassLibraryData.ClassStaticData.PayoutCategory.PayoutCategoryListDS.Tables[0].Rows[PayoutIndex]["说明"].ToString();
            }
            else
            {
                // Reached when no row matches the name given to the constructor; the controls keep
                // their defaults.
                ClassLibraryData.ClassStaticData.ShowMessage(this, "装载二级分类信息失败，请向管理员报告此错误。", "装载二级分类信息失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void FormInputPayoutCategory_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DataModified)
            {
                // Yes validates and saves and keeps the form open if either step fails; No closes
                // without saving; Cancel keeps the form open.
                switch (ClassLibraryData.ClassStaticData.ShowMessage(this, "数据尚未保存，是否保存对数据的修改？", "确认", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    case DialogResult.Yes:
                        string ErrorMessage = this.CheckData();
                        if (ErrorMessage == "")
                        {
                            ClassLibraryCommon.ClassWaitMessage ClassSendMessage = new ClassLibraryCommon.ClassWaitMessage("正在保存数据，请稍候......");
                            if (!SavePayoutBaseInfo(ref ErrorMessage))
                            {
                                ErrorMessage = ErrorMessage + "错误代码：0503140134。保存二级分类信息失败。\n";
                                ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "保存二级分类信息失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                e.Cancel = true;
                            }
                            ClassSendMessage.Hide();
                        }
                        else
                        {
                            ClassLibraryData.ClassStaticData.ShowMessage(this, ErrorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                        }
                        break;
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Edits enable "save and add new" only in add mode, because in edit mode the entry already
        /// exists.
        /// </summary>
        private void textBoxPayoutName_TextChanged(object sender, EventArgs e)
        {
            this.DataModified = true;
            if (this.OperatingPayoutCategoryName == "")
            {
                this.buttonSaveNew.Enabled = true;
            }
            this.buttonSaveQuit.Enabled = true;
            // The duplicate check is pointless when the text equals the original name, ignoring
            // case. In add mode the original is "", so clearing the box turns the button off
            // again, and typing "a" turns it on.
            if (this.OperatingPayoutCategoryName.ToUpper() == this.textBoxPayoutName.Text.Trim().ToUpper())
            {
                this.buttonCheckShortNameDup.Enabled = false;
            }
            else
            {
                this.buttonCheckShortNameDup.Enabled = true;
            }
        }

        private void richTextBoxMemo_TextChanged(object sender, EventArgs e)
        {
            this.DataModified = true;
            if (this.OperatingPayoutCategoryName == "")
            {
                this.buttonSaveNew.Enabled = true;
            }
            this.buttonSaveQuit.Enabled = true;
        }

        /// <summary>
        /// Besides marking the form as modified, a change of category refreshes the description
        /// shown under the combo box.
        /// </summary>
        private void comboBoxSummaryCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.DataModified = true;
            if (this.OperatingPayoutCategoryName == "")
            {
                this.buttonSaveNew.Enabled = true;
            }
            this.buttonSaveQuit.Enabled = true;
            this.ShowSummaryCategoryTip();
        }
        
        //显示一级分类说明
        private void ShowSummaryCategoryTip()
        {
            // Finds the first list row whose name equals the combo box text; if none matches, the
            // label keeps its previous text.
            for (int i = 0; i < ClassLibraryData.ClassStaticData.Account.SummaryCategoryListRowCount; i++)
            {
                if (this.comboBoxSummaryCategory.Text == ClassLibraryData.ClassStaticData.Account.SummaryCategoryListDS.Tables[0].Rows[i]["核算类别"].ToString())
                {
                    this.labelSummaryCategoryTip.Text = ClassLibraryData.ClassStaticData.Account.SummaryCategoryListDS.Tables[0].Rows[i]["说明"].ToString();
                    break;
                }
            }
        }

        private void checkBoxEnable_CheckedChanged(object sender, EventArgs e)
        {
            // A disabled entry's memo can't be edited; re-enabling it unlocks the memo again.
            if (this.checkBoxEnable.Checked)
            {
                this.richTextBoxMemo.Enabled = true;
            }
            else
            {
                this.richTextBoxMemo.Enabled = false;
            }

            this.DataModified = true;
            if (this.OperatingPayoutCategoryName == "")
            {
                this.buttonSaveNew.Enabled = true;
            }
            this.buttonSaveQuit.Enabled = true;
        }

        private void FormInputPayoutCategory_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Cancelling stops the default help-cursor mode and opens the same help window that F1
            // opens.
            e.Cancel = true;
            ClassLibraryHelp.Help.FormHelp FormHelp = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim());
            FormHelp.ShowDialog();
        }
    }
}
