/*
 * Loads an existing merchandise row into the entry form, checks what the user typed, and saves it,
 * all on this form's controls and fields. GetMerchandiseInfoForCopy copies one row of the shared
 * merchandise list into the controls. The save buttons and the closing handler share one path:
 * CheckData collects every problem into a single message and moves the cursor through SetFocus,
 * and only an empty result together with DataModified() leads to SaveMerchandiseBaseInfo. That
 * method picks insert or update from the Function string, then feeds the attribute combo boxes
 * back into the shared lists. The fields isSaved, AddedCategory, Function and
 * OperatingMerchandiseName/Code steer which branch each handler takes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryData;

namespace ClassLibraryMerchandiseInfo
{
    public partial class FormInputMerchandiseInfo : System.Windows.Forms.Form
    {


        #region 数据装载

        /// <summary>
        /// 得到参考的商品基本信息
        /// </summary>
        private void GetMerchandiseInfoForCopy()
        {
            // The row is found by a linear scan over the shared list; iIndex is only meaningful
            // when bFind is true.
            int iIndex = 0;
            bool bFind = false;

            //从列表中找到此商品的全部信息
            for (int i = 0; i < ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListRowCount; i++)
            {
                // Both name and code must match exactly, with no trimming and no case folding, and
                // the first matching row wins; the loop bound comes from MerchandiseListRowCount
                // rather than from the table's own row count.
                if (OperatingMerchandiseName == ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["商品名称"].ToString() && OperatingMerchandiseCode == ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["商品编号"].ToString())
                {
                    bFind = true;
                    iIndex = i;
                    break;
                }
            }
            if (bFind)
            {
                // Code and name are copied as stored; the attribute values below go through
                // SetComboBox so the combo boxes show the copied text.
                textBoxMerchandiseCode.Text = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[iIndex]["商品编号"].ToString();
                textBoxMerchandiseName.Text = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[iIndex]["商品名称"].ToString();
                string Category = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[iIndex]["商品类别"].ToString();
                string Unit = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[iIndex]["计量单位"].ToString();
                string Specification = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[iIndex]["规格"].ToString();
                string Model = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[iIndex]["型号"].ToString();
                string Size = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[iIndex]["尺码"].ToString();
                string Color = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[iIndex]["颜色"].ToString();
                string Band = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[iIndex]["品牌"].ToString();
                string Vendor = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[iIndex]["厂商"].ToString();

                //从数据中填充颜色，厂商，规格，单位，型号，颜色，尺码，品牌
                SetComboBox(comboBoxUnit, true, Unit);
                SetComboBox(comboBoxSize, true, Size);
                SetComboBox(comboBoxColor, true, Color);
                SetComboBox(comboBoxSpecification, true, Specification);
                SetComboBox(comboBoxModel, true, Model);
                SetComboBox(comboBoxVendor, true, Vendor);
                SetComboBox(comboBoxBand, true, Band);

                // The alert flag is stored as text, and only "是" turns it on; the amount is
                // reformatted with "#.######", so "12.500000" shows as "12.5" and a stored 0 shows
                // as an empty box because that pattern prints nothing for zero.
                string EnableStorageAlert = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[iIndex]["是否预警库存数量"].ToString();
                string AlertAmount = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[iIndex]["预警数量"].ToString();
                // decimal.Parse throws a FormatException if the stored amount is empty or not
                // numeric, so the column is expected to hold a number.
                decimal decAlertStorage = decimal.Parse(AlertAmount);
                AlertAmount = decAlertStorage.ToString("#.######");
                // The checkbox is set on both branches, so an earlier state from the form does not
                // carry over.
                if (EnableStorageAlert.Equals("是"))
                {
                    checkBoxEnableStorageAlert.Checked = true;
                }
                else
                {
                    checkBoxEnableStorageAlert.Checked = false;
                }
                textBoxAlertAmount.Text = AlertAmount;

                // Staff with cost permission see the reference cost; for everyone else the text
                // box is left as it is and the value is held in protectedREFCost instead, so it is
                // not shown on screen.
                if (ClassLibraryData.ClassStaticData.currentStaffViewCostPermission)
                {
                    // "0.00####" keeps at least two and at most six decimals: 3.5 becomes "3.50"
                    // and 1.2345678 becomes "1.234568"; MoneyFormat is then applied to the trimmed
                    // text.
                    textBoxREFCost.Text = decimal.Parse(ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[iIndex]["参考进价"].ToString()).ToString("0.00####");
                    textBoxREFCost.Text = ClassLibraryCommon.ClassData.MoneyFormat(textBoxREFCost.Text.Trim());
                }
                else
                {
                    protectedREFCost = decimal.Parse(ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[iIndex]["参考进价"].ToString());
                }
                // Retail price and minimum price use the same two-step formatting as the reference
                // cost, but they are shown whatever the staff permission.
                textBoxRetailPrice.Text = decimal.Parse(ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[iIndex]["零售价"].ToString()).ToString("0.00####");
                textBoxRetailPrice.Text = ClassLibraryCommon.ClassData.MoneyFormat(textBoxRetailPrice.Text.Trim());
                textBoxMinPrice.Text = decimal.Parse(ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[iIndex]["最低售价"].ToString()).ToString("0.00####");
                textBoxMinPrice.Text = ClassLibraryCommon.ClassData.MoneyFormat(textBoxMinPrice.Text.Trim());

                // Integral price and rate are parsed to decimal and turned back into text with the
                // same "0.00####" pattern before they are tested.
                string EnableIntegral = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[iIndex]["是否积分"].ToString();
                decimal decIntegralPrice = decimal.Parse(ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[iIndex]["积分单价"].ToString());
                string IntegralPrice = decIntegralPrice.ToString("0.00####");
                string IntegralRate = decimal.Parse(ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[iIndex]["积分比率"].ToString()).ToString("0.00####");

                // With integral enabled, the integral radio button is checked on both inner
                // branches; the price and rate boxes are filled only when the number check passes
                // and each value is zero or more, otherwise they keep their current text.
                if (EnableIntegral.Equals("是"))
                {
                    if (ClassLibraryCommon.ClassData.IsValidNumber(IntegralPrice))
                    {
                        radioButtonIntegral.Checked = true;
                        if (decimal.Parse(IntegralPrice) >= 0)
                        {
                            textBoxIntegralPrice.Text = IntegralPrice;
                        }
                        if (decimal.Parse(IntegralRate) >= 0)
                        {
                            textBoxIntegralRate.Text = IntegralRate;
                        }
                    }
                    else
                    {
                        radioButtonIntegral.Checked = true;
                    }
                }
                else
                {
                    // Any flag value other than "是", including an empty one, selects the
                    // no-integral option.
                    radioButtonNoIntegral.Checked = true;
                }
                // Barcode, store code and aid code are copied verbatim; the aid code may then be
                // replaced by generateAidCode further down.
                textBoxBarCode.Text = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[iIndex]["条形码"].ToString();
                textBoxStorageCode.Text = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[iIndex]["店内码"].ToString();
                textBoxAidCode.Text = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[iIndex]["助记码"].ToString();

                // Serial-number management follows the same "是" test and is set on both branches.
                string EnableSN = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[iIndex]["是否管理序列号"].ToString();
                if (EnableSN.Equals("是"))
                {
                    checkBoxManageSN.Checked = true;
                }
                else
                {
                    checkBoxManageSN.Checked = false;
                }

                // This checkbox is only ever set to true here, so if it was already checked it
                // stays checked when the source row says anything else.
                string EnableServiceMerchandise = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[iIndex]["服务类商品"].ToString();
                if (EnableServiceMerchandise == "是")
                {
                    checkBoxServiceMerchandise.Checked = true;
                }
                // The picture path goes into its text box first, and the trimmed text is then used
                // to load the image.
                richTextBoxMemo.Text = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[iIndex]["说明"].ToString();
                textBoxPictureURL.Text = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[iIndex]["图片位置"].ToString();

                //装载图片
                SetMerchandisePicture(textBoxPictureURL.Text.Trim());

                // Called only after the name and the other fields are filled, so it runs on the
                // copied values.
                generateAidCode(); //最后计算一下助记码 

                // The default "否" covers a null indexer value; a DBNull value becomes an empty
                // string through ToString(), which also leaves the box unchecked.
                string strDeadlineWarning = "否";
                if (ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[iIndex]["是否预警过期"] != null)
                {
                    strDeadlineWarning = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[iIndex]["是否预警过期"].ToString();
                }
                // Cleared first so that only an exact "是" ends up checked.
                checkBoxEnableDeadlineAlert.Checked = false;
                if (strDeadlineWarning.Equals("是"))
                {
                    checkBoxEnableDeadlineAlert.Checked = true;
                }


            }
            else
            {
                // With no matching row the form cannot be filled, so it shows an error and closes
                // itself.
                ClassLibraryData.ClassStaticData.ShowMessage(this, "装载商品基本信息失败，请将此错误通知管理员。", "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
            }
        }

        #endregion



        #region 事件处理

        /// <summary>
        /// Enter moves through the fields instead of pressing a default button, and F1 opens help
        /// for this form.
        /// </summary>
        private void FormInputMerchandiseInfo_KeyDown(object sender, KeyEventArgs e)
        {
            // From the barcode box Enter jumps straight to the store code with its text selected
            // for overwriting; from any other control a Tab keystroke is sent so focus moves on in
            // tab order.
            if (e.KeyCode == Keys.Return)
            {
                //判断光标在条形码输入框中
                if (this.ActiveControl == textBoxBarCode)
                {
                    textBoxStorageCode.SelectAll();
                    textBoxStorageCode.Focus();
                }
                else
                {
                    SendKeys.Send("{TAB}");
                }
            }
            else if (e.KeyCode == Keys.F1)
            {
                // Marked handled before the help dialog opens; the dialog gets the trimmed window
                // title so it can pick its topic.
                e.Handled = true;
                ClassLibraryHelp.Help.FormHelp fh = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim());
                fh.ShowDialog();
            }
        }

        /// <summary>
        /// 商品名称改变时，更新按钮的可用状态
        /// </summary>
        private void textBoxShortName_TextChanged(object sender, EventArgs e)
        {
            // "Save and new" is enabled only for a fresh record (no operating name or code),
            // outside multi-row edit mode, and when a parent window is set; "save and quit" is
            // enabled on every change.
            if (this.OperatingMerchandiseName == "" && this.OperatingMerchandiseCode == "" && this.Function != "多行修改" && ParentWindow != null)
            {
                this.buttonSaveNew.Enabled = true;
            }
            this.buttonSaveQuit.Enabled = true;
            string newName = textBoxMerchandiseName.Text.Trim();
            // The find button follows the untrimmed name text, so a name made only of spaces still
            // enables it.
            buttonFindMerchandise.Enabled = !textBoxMerchandiseName.Text.Equals("");
        }

        /// <summary>
        /// 窗口关闭前做一系列事情
        /// </summary>
        private void FormInputMerchandiseInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only when the last save did not set isSaved and DataModified()
            // reports changes; otherwise the form closes without asking.
            if (!isSaved && DataModified())
            {
                string strErrorMessage = "";
                DialogResult dr = ClassStaticData.ShowMessage(this, "数据尚未保存，是否保存对数据的修改？", "确认", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                switch (dr)//判断返回值
                {
                    case DialogResult.Yes:
                        // Yes runs the same validation as the save buttons; on the
                        // ActivedMerchandise result the handler returns without cancelling, so the
                        // form closes without saving.
                        strErrorMessage = CheckData();
                        if (strErrorMessage == "ActivedMerchandise") //停用了符合条件的商品
                        {
                            return;
                        }
                        else if (strErrorMessage == "")
                        {
                            // The wait window covers the save; it is hidden only after a failure
                            // message has been dismissed, because Hide comes after ShowMessage.
                            ClassLibraryCommon.ClassWaitMessage cw = new ClassLibraryCommon.ClassWaitMessage("正在保存数据，请稍候...");
                            cw.Show();
                            // A failed save sets e.Cancel, so the form stays open with the user's
                            // data still in it.
                            if (!SaveMerchandiseBaseInfo(ref strErrorMessage))
                            {
                                strErrorMessage = strErrorMessage + "错误代码：0503132309。保存商品基本信息失败。\n";
                                ClassLibraryData.ClassStaticData.ShowMessage(this, strErrorMessage, "保存商品基本信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                e.Cancel = true;
                            }
                            cw.Hide();
                        }
                        else
                        {
                            // Validation errors also cancel the close; CheckData has already moved
                            // the cursor to the field concerned.
                            ClassLibraryData.ClassStaticData.ShowMessage(this, strErrorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Cancel = true;
                        }
                        break;
                    // No discards the edits, and any categories collected in AddedCategory are
                    // deleted again so that none are left behind from an unsaved record.
                    case DialogResult.No: //如果是新建的，并且没有保存基本  
                        if (AddedCategory.Count > 0)
                        {
                            bool result = true;
                            // Every entry is tried even after one fails, and a single combined
                            // message reports that at least one deletion failed; the close is not
                            // cancelled either way.
                            for (int Index = 0; Index < AddedCategory.Count; Index++)
                            {
                                string NodeCode = AddedCategory[Index].ToString();

                                if (!ClassLibraryData.ClassStaticData.MerchandiseInfo.CategoryListDelete(NodeCode, ref strErrorMessage))
                                {
                                    result = false;
                                }
                            }
                            if (!result)
                            {
                                ClassLibraryData.ClassStaticData.ShowMessage(this, "清理商品类别失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        break;
                    // Cancel keeps the form open with nothing saved or deleted.
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
        }
        #endregion


        #region 按钮事件


        /// <summary>
        /// Saves the record and prepares the form for the next one; whether the save is needed
        /// depends on CheckData and DataModified().
        /// </summary>
        private void buttonSaveNew_Click(object sender, EventArgs e)
        {
            string strResult = this.CheckData();
            // On this result nothing is saved: the form is cleared, the operating name and the
            // added categories are reset, and the cursor goes to the first field to type.
            if (strResult == "ActivedMerchandise")
            {
                ClearInfo();
                this.OperatingMerchandiseName = "";
                this.AddedCategory.Clear();
                this.GetOldMerchandiseInfo();
                // With automatic coding on, the code is not typed by hand, so the cursor goes to
                // the name; otherwise it goes to the code box.
                if (ClassLibraryData.ClassStaticData.SystemParameter.MerchandiseAutoCode)
                {
                    this.textBoxMerchandiseName.Focus();
                }
                else
                {
                    this.textBoxMerchandiseCode.Focus();
                }
                return;
            }
            else if (strResult == "")
            {
                if (this.DataModified()) //如果修改过，就保存修改，如果没有修改过，就新建下一条记录，原有的不动
                {
                    ClassLibraryCommon.ClassWaitMessage cw = new ClassLibraryCommon.ClassWaitMessage("正在保存数据，请稍候......");
                    cw.Show();
                    // SaveMerchandiseBaseInfo already calls GetOldMerchandiseInfo on success,
                    // before ClearInfo runs below.
                    bool result = this.SaveMerchandiseBaseInfo(ref strResult);
                    if (result)
                    {
                        // After a successful save the form is cleared, both save buttons are
                        // re-enabled and the first tab is shown, ready for the next entry.
                        cw.Hide();
                        this.ClearInfo();
                        if (ClassLibraryData.ClassStaticData.SystemParameter.MerchandiseAutoCode)
                        {
                            this.textBoxMerchandiseName.Focus(); 
                        }
                        else
                        {
                            textBoxMerchandiseCode.Focus();
                        }
                        buttonSaveNew.Enabled = true;
                        buttonSaveQuit.Enabled = true;
                        tabControlMerchandiseAttribute.SelectedIndex = 0;
                    }
                    else
                    {
                        // On failure the typed data stays in place so it can be corrected; the
                        // error code is appended to the message that the save returned.
                        cw.Hide();
                        strResult = strResult + "错误代码：0503132338。保存商品基本信息失败。\n";
                        ClassLibraryData.ClassStaticData.ShowMessage(this, strResult, "保存商品基本信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else //如果没有修改过，则新建一条记录，清理所有信息，光标注意至商品名称栏
                {
                    // When nothing changed, GetOldMerchandiseInfo is called after ClearInfo, so it
                    // runs on the emptied form.
                    this.ClearInfo();
                    this.GetOldMerchandiseInfo();
                    if (ClassLibraryData.ClassStaticData.SystemParameter.MerchandiseAutoCode)
                    {
                        this.textBoxMerchandiseName.Focus();
                    }
                    else
                    {
                        this.textBoxMerchandiseCode.Focus();
                    }
                }
            }
            else
            {
                // Validation messages only inform; nothing is saved and the form stays open.
                ClassLibraryData.ClassStaticData.ShowMessage(this, strResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Same checks as "save and new", but success closes the form instead of clearing it.
        /// </summary>
        private void buttonSaveQuit_Click(object sender, EventArgs e)
        {
            string strResult = this.CheckData();
            // This result closes without saving; isSaved is not set here, so FormClosing can still
            // prompt if DataModified() is true.
            if (strResult == "ActivedMerchandise")
            {
                this.Close();
                return;
            }
            else if (strResult == "")
            {
                if (this.DataModified())
                {
                    ClassLibraryCommon.ClassWaitMessage cw = new ClassLibraryCommon.ClassWaitMessage("正在保存数据，请稍候......");
                    cw.Show();
                    bool result = this.SaveMerchandiseBaseInfo(ref strResult);
                    if (result)
                    {
                        // isSaved is set before Close so that FormClosing skips its unsaved-data
                        // prompt for the record that was just written.
                        isSaved = true;
                        cw.Hide();
                        this.Close();
                    }
                    else
                    {
                        cw.Hide();
                        strResult = strResult + "错误代码：0503132339。保存商品基本信息失败。\n";
                        ClassLibraryData.ClassStaticData.ShowMessage(this, strResult, "保存商品基本信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    // With nothing modified the form simply closes; FormClosing asks only when
                    // DataModified() is true.
                    this.Close();
                }
            }
            else
            {
                // Validation failures leave the form open, with the cursor already moved by
                // CheckData.
                ClassLibraryData.ClassStaticData.ShowMessage(this, strResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        #endregion


        #region 使用函数


        /// <summary>
        /// 搜集对商品的信息，检查商品是否与已有的商品重复，检查数据是否符合要求
        /// </summary>
        /// <returns></returns>
        private string CheckData()
        {
            // Every check appends its own message to strResult instead of returning early, so the
            // user sees all problems at once; an empty return means the data passed.
            string strResult = "";

            string CurrentName = textBoxMerchandiseName.Text.Trim();
            string CurrentCode = textBoxMerchandiseCode.Text.Trim();

            // CheckStringLength appends to strResult through ref and returns whether the length
            // was acceptable; these two tests use the untrimmed text.
            ClassLibraryCommon.ClassData.CheckStringLength(textBoxMerchandiseName.Text, 200, "商品名称", ref strResult);
            ClassLibraryCommon.ClassData.CheckStringLength(textBoxMerchandiseCode.Text, 50, "商品编号", ref strResult);

            // A name or code that is too long skips every check below, so the message then lists
            // only those length errors.
            if (strResult == "") //如果没有错误
            {

                //检查商品是否已经存在        
                //检查这个商品是否已经存在，即检查如果商品编号和商品名称已经存在就不能再增加了
                //判断商品编号或者商品名称是否修改
                if ((this.OperatingMerchandiseName == "" && this.OperatingMerchandiseCode == "" && this.Function != "多行修改") ||
                    (this.OperatingMerchandiseName.Trim().ToUpper() != CurrentName.Trim().ToUpper() && this.Function != "多行修改") ||
                    (this.OperatingMerchandiseCode.Trim().ToUpper() != CurrentCode.Trim().ToUpper() && this.Function != "多行修改")) //商品编号和商品名称任意改变一个，下面的情况都需要被检查
                {
                    // The duplicate lookup runs for a new record, or when the trimmed name or code
                    // differs from the operating one ignoring case, and never in multi-row edit
                    // mode: operating name "Pen" with "PEN " typed counts as unchanged and skips
                    // it.
                    string ThisShortName = textBoxMerchandiseName.Text.Trim();
                    // At least one of name and code must be present; when both are empty the
                    // message at the else branch is added instead.
                    if ((ThisShortName != "") || (CurrentCode != "")) //商品编号和商品名称其中至少有一个不为空
                    {
                        //在库存表中检查是否重复
                        string result = "";
                        // "是" means an active record with this name and code exists and "否" means
                        // a deactivated one; a non-empty result is an error from the lookup, and
                        // any other state value adds no message.
                        string Used = ClassLibraryData.ClassStaticData.MerchandiseInfo.GetMerchandiseState(ThisShortName, CurrentCode, ref result);
                        if (result == "")
                        {
                            if (Used == "是") //已经使用
                            {

                                // When no code was typed and codes are not generated
                                // automatically, only the name can have clashed, so the message
                                // asks for a code; otherwise both fields matched.
                                if (CurrentCode == "" && !ClassLibraryData.ClassStaticData.SystemParameter.MerchandiseAutoCode)
                                {
                                    strResult = strResult + "您没有输入商品编号，只输入了商品名称。这个商品名称已经重复。请输入商品编号或者更改商品名称。\n\n";
                                }
                                else
                                {
                                    strResult = strResult + "您输入的商品编号和商品名称两项同时与已有商品信息重复，请至少更改其中一项的内容。\n\n";
                                }
                                // The aid code box is cleared only when the clash is with an
                                // active record.
                                textBoxAidCode.Text = "";
                            }
                            else if (Used == "否") //停用（删除）
                            {
                                // A deactivated match gets the same two-way wording, plus a hint
                                // to restore the old record rather than enter it again.
                                if (CurrentCode == "" && !ClassLibraryData.ClassStaticData.SystemParameter.MerchandiseAutoCode)
                                {
                                    strResult = strResult + "您没有输入商品编号，只输入了商品名称。这个商品名称与曾经使用过的商品信息重复。请输入商品编号或者更改商品名称。\n\n";
                                }
                                else
                                {
                                    strResult = strResult + "您输入的商品编号和商品名称两项同时与曾经使用过的商品信息重复，请至少更改其中一项的内容。\n\n如果您现在就是想输入以前曾经经营的那种商品，您可以在商品列表上单击鼠标右键，选择“查看已删除商品”功能，使用该功能中的“恢复”按钮，将以前那种商品的基本信息恢复即可，不需要重新输入。";
                                }
                            }
                        }
                        else
                        {
                            strResult = strResult + result;
                        }
                    }
                    else
                    {
                        strResult = strResult + "“商品编号”与“商品名称”不能同时为空。\n\n";
                    }
                }

                // The alert amount may be left empty; only non-empty text is checked as a number.
                string CurrentAlertAmount = textBoxAlertAmount.Text.Trim();
                if (CurrentAlertAmount != "")
                {
                    //库存数量预警下限,允许空
                    if (!ClassLibraryCommon.ClassData.IsValidNumber(CurrentAlertAmount,true))
                    {
                        strResult = strResult + "“库存数量下限”必须为不大于14位的正数（不含小数点，小数点后最多支持6位）。\n\n";
                    }
                    
                }


                //检查数据是否正确
                string CurrentCost;
                // The cost box is checked only for staff who can see costs, because for others the
                // box is not filled and the value stays in protectedREFCost.
                if (ClassLibraryData.ClassStaticData.currentStaffViewCostPermission)
                {
                    //进价 允许为空，必须是数字
                    CurrentCost = textBoxREFCost.Text.Trim();
                    if (CurrentCost != "")
                    {
                        if (!ClassLibraryCommon.ClassData.IsValidNumber(CurrentCost,true))
                        {
                            strResult = strResult + "“参考进价”必须为不大于14位的正数（不含小数点，小数点后最多支持6位）。\n\n";
                        }
                    }
                }

                //零售价  允许为空，必须是数字 非负数值
                string CurrentRetailPrice = textBoxRetailPrice.Text.Trim();
                // Retail price, minimum price and minimum integral price follow the same rule:
                // empty passes, anything else must pass the same number check.
                if (CurrentRetailPrice != "")
                {
                    if (!ClassLibraryCommon.ClassData.IsValidNumber(CurrentRetailPrice,true))
                    {
                        strResult = strResult + "“零售价”必须为不大于14位的正数（不含小数点，小数点后最多支持6位）。\n\n";
                    }
                }

                string CurrentMinPrice = textBoxMinPrice.Text.Trim();
                if (CurrentMinPrice != "")
                {
                    if (!ClassLibraryCommon.ClassData.IsValidNumber(CurrentMinPrice,true))
                    {
                        strResult = strResult + "“最低售价”必须为不大于14位的正数（不含小数点，小数点后最多支持6位）。\n\n";
                    }
                }
                                           
                //最低积分售价 
                string CurrentIntegralPrice = textBoxIntegralPrice.Text.Trim();
                if (CurrentIntegralPrice != "")
                {
                    if (!ClassLibraryCommon.ClassData.IsValidNumber(CurrentIntegralPrice,true))
                    {
                        strResult = strResult + "“最低积分售价”必须为不大于14位的正数（不含小数点，小数点后最多支持6位）。\n\n";
                    }
                }

                //积分比率 
                string CurrentIntegralRate = textBoxIntegralRate.Text.Trim();
                // The rate must be numeric, within 0 to 10000 inclusive, and have no more than two
                // decimals.
                decimal decCurrentIntegral;
                if (CurrentIntegralRate != "")
                {
                    if (ClassLibraryCommon.ClassData.IsValidNumber(CurrentIntegralRate))
                    {
                        decCurrentIntegral = decimal.Parse(CurrentIntegralRate);
                        if (decCurrentIntegral > 10000 || decCurrentIntegral < 0)
                        {
                            strResult += "积分比率必须为大于等于0小于等于10000的数字。\n";
                        }
                        else
                        {
                            // The third decimal is caught by comparing with the rounded value:
                            // 12.345 rounds to 12.34, leaving 0.005 and an error; 12.30 leaves 0
                            // and passes.
                            if (decCurrentIntegral - Math.Round(decCurrentIntegral, 2) != 0)
                            {
                                strResult += "积分比率只保存小数点后两位数字，您输入的数字会造成误差，请重新输入。\n";
                            }
                        }
                    }
                    else
                    {
                        strResult += "积分比率必须为大于等于0小于等于10000的数字。\n";
                    }
                }


                //检查数据长度是否符合系统长度要求
                string strBarCode = textBoxBarCode.Text.Trim();
                // The barcode length is checked only when a non-zero system barcode length is set;
                // the message tells the user to separate several barcodes with spaces, so the box
                // may hold more than one.
                if (strBarCode != "")
                {
                    if (ClassLibraryData.ClassStaticData.SystemParameter.BarCodeLength != 0)
                    {
                        if (IncludeInvalidLength(strBarCode))
                        {
                            strResult = strResult + "“条形码”的位数不正确。如果您输入了多个条形码，请使用空格分隔。\n\n";
                        }
                    }
                }

                string strStorageCode = textBoxStorageCode.Text.Trim();
                if (strStorageCode != "")
                {
                    // The store code is checked only when a non-zero system length is set, and
                    // then the length must match exactly: a setting of 6 with "12345" entered adds
                    // the error.
                    if (ClassLibraryData.ClassStaticData.SystemParameter.StorageCodeLength != 0)
                    {
                        if (strStorageCode.Length != ClassLibraryData.ClassStaticData.SystemParameter.StorageCodeLength)
                        {
                            strResult = strResult + "“店内码”的长度不正确。\n";
                        }
                    }
                }

                // Upper length limits for the unit and the other attribute fields, the codes, the
                // aid code and, at the end, the memo; each overlong field adds its own message.
                ClassLibraryCommon.ClassData.CheckStringLength(comboBoxUnit.Text, 20, "单位", ref strResult);

                ClassLibraryCommon.ClassData.CheckStringLength(comboBoxSpecification.Text, 200, "规格", ref strResult);
                ClassLibraryCommon.ClassData.CheckStringLength(comboBoxModel.Text, 100, "型号", ref strResult);


                ClassLibraryCommon.ClassData.CheckStringLength(comboBoxSize.Text, 100, "尺码", ref strResult);
                ClassLibraryCommon.ClassData.CheckStringLength(comboBoxColor.Text, 100, "颜色", ref strResult);
                ClassLibraryCommon.ClassData.CheckStringLength(comboBoxBand.Text, 100, "品牌", ref strResult);
                ClassLibraryCommon.ClassData.CheckStringLength(comboBoxVendor.Text, 100, "厂商", ref strResult);

                ClassLibraryCommon.ClassData.CheckStringLength(textBoxBarCode.Text, 2000, "条形码", ref strResult);
                ClassLibraryCommon.ClassData.CheckStringLength(textBoxStorageCode.Text, 20, "店内码", ref strResult);
                ClassLibraryCommon.ClassData.CheckStringLength(textBoxAidCode.Text, 500, "助记码", ref strResult);

                //检查PLU的合法性
                if (ClassLibraryCommon.ClassData.CheckStringLength(textBoxPLU.Text, 30, "称重商品编号（PLU）", ref strResult))
                {
                    // The PLU format is checked only when its length check passed and the weighing
                    // checkbox is ticked.
                    if (this.checkBoxWeight.CheckState == CheckState.Checked)
                    {

                        // The weighing setting is a comma-separated list; fields 3 and 4 are taken
                        // as an inclusive range, so values 3 and 7 give a required PLU length of
                        // 5, and fewer than five fields or non-numeric values there make this
                        // throw.
                        string strWeightSell = ClassLibraryData.ClassStaticData.SystemParameter.WeightSell;
                        string[] splStrWeight = strWeightSell.Split(',');
                        int intWeighPluLength = 0;

                        intWeighPluLength = (int.Parse(splStrWeight[4]) - int.Parse(splStrWeight[3]) + 1);


                        string scalePLU = this.textBoxPLU.Text.Trim();
                        if (scalePLU.Length == intWeighPluLength)
                        {
                            if (ClassLibraryCommon.ClassData.IsValidInteger(scalePLU))
                            {
                                // PLUValid compares against the stored old code and name; on false
                                // only the blank-line separator is added here, so any message text
                                // has to come from PLUValid through the ref string.
                                bool resultTemp = PLUValid(OldMerchandiseCode, OldMerchandiseName, scalePLU, ref strResult);
                                if (!resultTemp)
                                {
                                    strResult += "\n\n";
                                }
                            }
                            else
                            {
                                strResult += "“称重商品编号（PLU）”必须是数字。\n\n";
                            }
                        }
                        else
                        {
                            strResult += "“称重商品编号（PLU）”的位数不正确。\n\n";
                        }
                    }
                }
                ClassLibraryCommon.ClassData.CheckStringLength(richTextBoxMemo.Text, 200, "说明", ref strResult);
            }


            //所有检查均完成
            if (strResult != "")
            {
                // The header goes in front only when some check failed, so a caller can still test
                // the result against "".
                strResult = "请检查以下项目：\n\n" + strResult;
            }
            // Focus is set even when the result is empty; then no keyword is found and nothing
            // moves.
            this.SetFocus(strResult);
            return strResult;
        }

        /// <summary>
        /// 根据错误信息来定位鼠标的位置
        /// </summary>
        /// <param name="ErrMessage"></param>
        private void SetFocus(string ErrMessage)
        {

            // The tests run in a fixed order and the first keyword found wins, not the first error
            // in the message: with both a retail price and a barcode error the cursor goes to the
            // retail price.
            if (ErrMessage.IndexOf("称重商品编号") >= 0)
            {
                tabControlMerchandiseAttribute.SelectedIndex = 4;
                this.textBoxPLU.SelectAll();
                this.textBoxPLU.Focus();
                return;
            }
            // Both duplicate messages and the empty-fields message also contain "商品编号", so they
            // all send the cursor to the code box here.
            if (ErrMessage.IndexOf("商品编号") >= 0)
            {
                this.textBoxMerchandiseCode.SelectAll();
                this.textBoxMerchandiseCode.Focus();
                return;
            }
            if (ErrMessage.IndexOf("商品名称") >= 0)
            {
                this.textBoxMerchandiseName.SelectAll();
                this.textBoxMerchandiseName.Focus();
                return;
            }

            if (ErrMessage.IndexOf("只输入了商品名称") >= 0)
            {
                this.textBoxMerchandiseCode.SelectAll();
                this.textBoxMerchandiseCode.Focus();
                return;
            }
            if (ErrMessage.IndexOf("两项同时与") >= 0)
            {
                this.textBoxMerchandiseCode.SelectAll();
                this.textBoxMerchandiseCode.Focus();
                return;
            }
            if (ErrMessage.IndexOf("不能同时为空") >= 0)
            {
                this.textBoxMerchandiseCode.SelectAll();
                this.textBoxMerchandiseCode.Focus();
                return;
            }

            // The alert amount sits on tab 2 and the integral price on tab 3; the tab is switched
            // before focusing, because a control on a hidden tab page cannot show the cursor.
            if (ErrMessage.IndexOf("库存数量下限") >= 0)
            {
                tabControlMerchandiseAttribute.SelectedIndex = 2;
                this.textBoxAlertAmount.SelectAll();
                this.textBoxAlertAmount.Focus();
                return;
            }
            // The price boxes and the memo are focused without switching the tab.
            if (ErrMessage.IndexOf("参考进价") >= 0)
            {

                this.textBoxREFCost.SelectAll();
                this.textBoxREFCost.Focus();
                return;
            }
            if (ErrMessage.IndexOf("零售价") >= 0)
            {

                this.textBoxRetailPrice.SelectAll();
                this.textBoxRetailPrice.Focus();
                return;
            }
            if (ErrMessage.IndexOf("最低售价") >= 0)
            {
                this.textBoxMinPrice.SelectAll();
                this.textBoxMinPrice.Focus();
                return;
            }
            if (ErrMessage.IndexOf("最低积分售价") >= 0)
            {
                tabControlMerchandiseAttribute.SelectedIndex = 3;
                this.textBoxIntegralPrice.SelectAll();
                this.textBoxIntegralPrice.Focus();
                return;
            }

            // Barcode, store code and aid code are all on tab 1; the attribute combo boxes below
            // are on tab 0.
            if (ErrMessage.IndexOf("条形码") >= 0)
            {
                tabControlMerchandiseAttribute.SelectedIndex = 1;
                this.textBoxBarCode.SelectAll();
                this.textBoxBarCode.Focus();
                return;
            }
            if (ErrMessage.IndexOf("店内码") >= 0)
            {
                tabControlMerchandiseAttribute.SelectedIndex = 1;
                this.textBoxStorageCode.SelectAll();
                this.textBoxStorageCode.Focus();
                return;
            }
            if (ErrMessage.IndexOf("单位") >= 0)
            {
                tabControlMerchandiseAttribute.SelectedIndex = 0;
                this.comboBoxUnit.SelectAll();
                this.comboBoxUnit.Focus();
                return;
            }

            if (ErrMessage.IndexOf("规格") >= 0)
            {
                tabControlMerchandiseAttribute.SelectedIndex = 0;
                this.comboBoxSpecification.SelectAll();
                this.comboBoxSpecification.Focus();
                return;
            }
            if (ErrMessage.IndexOf("型号") >= 0)
            {
                tabControlMerchandiseAttribute.SelectedIndex = 0;
                this.comboBoxModel.SelectAll();
                this.comboBoxModel.Focus();
                return;
            }

            if (ErrMessage.IndexOf("尺码") >= 0)
            {
                tabControlMerchandiseAttribute.SelectedIndex = 0;
                this.comboBoxSize.SelectAll();
                this.comboBoxSize.Focus();
                return;
            }
            if (ErrMessage.IndexOf("颜色") >= 0)
            {
                tabControlMerchandiseAttribute.SelectedIndex = 0;
                this.comboBoxColor.SelectAll();
                this.comboBoxColor.Focus();
                return;
            }
            if (ErrMessage.IndexOf("品牌") >= 0)
            {
                tabControlMerchandiseAttribute.SelectedIndex = 0;
                this.comboBoxBand.SelectAll();
                this.comboBoxBand.Focus();
                return;
            }
            if (ErrMessage.IndexOf("厂商") >= 0)
            {
                tabControlMerchandiseAttribute.SelectedIndex = 0;
                this.comboBoxVendor.SelectAll();
                this.comboBoxVendor.Focus();
                return;
            }
            if (ErrMessage.IndexOf("助记码") >= 0)
            {
                tabControlMerchandiseAttribute.SelectedIndex = 1;
                this.textBoxAidCode.SelectAll();
                this.textBoxAidCode.Focus();
                return;
            }
            if (ErrMessage.IndexOf("说明") >= 0)
            {
                this.richTextBoxMemo.SelectAll();
                this.richTextBoxMemo.Focus();
                return;
            }
        }

        /// <summary>
        /// 保存商品基本信息（保存缺省的商品类别）
        /// </summary>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        private bool SaveMerchandiseBaseInfo(ref string ErrorMessage)
        {
            // Insert runs for "新增" and "新增类似", multi-row update for "多行修改", and single-row update
            // for any other Function value, including an unexpected one.
            bool blResult = false;
            if (this.Function == "新增" || this.Function == "新增类似")
            {
                if (this.InsertMerchandiseInfo(ref ErrorMessage))
                {
                    blResult = true;
                }                   
            }
            else
            {
                if (this.Function == "多行修改")
                { 
                    if (this.UpdateMultiMerchandiseInfo(ref ErrorMessage)) //修改商品信息
                    {
                        blResult = true;
                    }
                }
                else
                {
                    if (this.UpdateMerchandiseInfo(ref ErrorMessage)) //修改商品信息
                    {
                        blResult = true;
                    }
                }
            }

            if (blResult)
            {

                // Runs only after a successful write.
                this.GetOldMerchandiseInfo();

                // Each attribute combo box is passed to its shared list's UpdateList; a failure
                // shows its own message but does not change the returned result, because the
                // record itself is already saved.
                string strListError = "";
                if (!ClassLibraryData.ClassStaticData.MerchandiseUnit.UpdateList(ref comboBoxUnit, ref strListError))
                {
                    strListError += "错误代码：0503140005。自动新增商品计量单位信息失败。\n";
                    ClassLibraryData.ClassStaticData.ShowMessage(this, strListError, "自动新增商品计量单位信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
              //颜色  
                strListError = "";
                if (!ClassLibraryData.ClassStaticData.MerchandiseColor.UpdateList(ref comboBoxColor, ref strListError))
                {
                    strListError += "错误代码：0708141827。自动新增商品颜色信息失败。\n";
                    ClassLibraryData.ClassStaticData.ShowMessage(this, strListError, "自动新增商品颜色信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                //尺码
                strListError = "";
                if (!ClassLibraryData.ClassStaticData.MerchandiseSize.UpdateList(ref comboBoxSize, ref strListError))
                {
                    strListError += "错误代码：0708141828。自动新增商品尺码信息失败。\n";
                    ClassLibraryData.ClassStaticData.ShowMessage(this, strListError, "自动新增商品尺码信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
               //规格 
                strListError = "";
                if (!ClassLibraryData.ClassStaticData.MerchandiseSpecification.UpdateList(ref comboBoxSpecification, ref strListError))
                {
                    strListError += "错误代码：0708141829。自动新增商品规格信息失败。\n";
                    ClassLibraryData.ClassStaticData.ShowMessage(this, strListError, "自动新增商品规格信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                   //型号 
                strListError = "";
                if (!ClassLibraryData.ClassStaticData.MerchandiseModel.UpdateList(ref comboBoxModel, ref strListError))
                {
                    strListError += "错误代码：0708141830。自动新增商品型号信息失败。\n";
                    ClassLibraryData.ClassStaticData.ShowMessage(this, strListError, "自动新增商品型号信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                //厂商 
                strListError = "";
                if (!ClassLibraryData.ClassStaticData.MerchandiseVendor.UpdateList(ref comboBoxVendor, ref strListError))
                {
                    strListError += "错误代码：0708141831。自动新增商品厂商信息失败。\n";
                    ClassLibraryData.ClassStaticData.ShowMessage(this, strListError, "自动新增商品厂商信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                //品牌 
                strListError = "";
                if (!ClassLibraryData.ClassStaticData.MerchandiseBand.UpdateList(ref comboBoxBand, ref strListError))
                {
                    strListError += "错误代码：0708141832。自动新增商品品牌信息失败。\n";
                    ClassLibraryData.ClassStaticData.ShowMessage(this, strListError, "自动新增商品品牌信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            // true only when the insert or update succeeded; the attribute list updates do not
            // affect it.
            return blResult;
        }
        #endregion

        /// <summary>
        /// Closing goes through FormClosing, so unsaved changes still lead to the save prompt.
        /// </summary>
        private void buttonCancelQuit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
