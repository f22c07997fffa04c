/*
 * Turns the merchandise input form's controls into normalized field values and saves them through
 * ClassStaticData.MerchandiseInfo as a new or edited merchandise record. After a save it updates
 * the shared chosen-merchandise state and the parent window's selection. Each reader of the form
 * normalizes the same way: it trims text, maps the combo prompt texts to empty strings, maps check
 * boxes to "是"/"否", and parses a numeric box only when ClassData.IsValidNumber accepts it,
 * otherwise using 0 (or -1 for the integral rate). GetOldMerchandiseInfo stores those values in
 * the Old* fields, and DataModified later rebuilds them and compares them field by field, so the
 * snapshot must be taken after the form is filled and before the user edits it. ClearInfo resets
 * the form between entries, and SetTipMessage and IncludeInvalidLength apply the configured bar
 * code lengths.
 */
namespace ClassLibraryMerchandiseInfo
{
    using ClassLibraryCommon;
    using ClassLibraryData;
    using System;
    using System.Windows.Forms;

    public partial class FormInputMerchandiseInfo : Form
    {
        /// <summary>
        /// Reads and normalizes every input control, then adds a new record with
        /// MerchandiseListAdd. It returns true only when that call succeeds, and ErrorMessage
        /// carries any failure text back to the caller. On success the new name, the new code and
        /// the ID looked up for them become the shared chosen merchandise, and the parent window,
        /// if there is one, selects the new item.
        /// </summary>
        private bool InsertMerchandiseInfo(ref string ErrorMessage)
        {
            bool flag = false;
            string merchandiseName = this.textBoxMerchandiseName.Text.Trim();
            string merchandiseCode = this.textBoxMerchandiseCode.Text.Trim();
            string unit = this.comboBoxUnit.Text.Trim();
            // "- 请输入或选择 -" and "- 请选择 -" are prompt texts rather than values, so either one is
            // stored as an empty string. The same mapping is repeated for every combo box below
            // and in the other readers in this file.
            if ((unit == "- 请输入或选择 -") || (unit == "- 请选择 -"))
            {
                unit = "";
            }
            string size = this.comboBoxSize.Text.Trim();
            if ((size == "- 请输入或选择 -") || (size == "- 请选择 -"))
            {
                size = "";
            }
            string color = this.comboBoxColor.Text.Trim();
            if ((color == "- 请输入或选择 -") || (color == "- 请选择 -"))
            {
                color = "";
            }
            string specification = this.comboBoxSpecification.Text.Trim();
            if ((specification == "- 请输入或选择 -") || (specification == "- 请选择 -"))
            {
                specification = "";
            }
            string model = this.comboBoxModel.Text.Trim();
            if ((model == "- 请输入或选择 -") || (model == "- 请选择 -"))
            {
                model = "";
            }
            string vendor = this.comboBoxVendor.Text.Trim();
            if ((vendor == "- 请输入或选择 -") || (vendor == "- 请选择 -"))
            {
                vendor = "";
            }
            string band = this.comboBoxBand.Text.Trim();
            if ((band == "- 请输入或选择 -") || (band == "- 请选择 -"))
            {
                band = "";
            }
            // Check box states become "是" when checked and "否" otherwise. The same convention is
            // used for every yes/no field sent to the merchandise list.
            string permitAlert = "否";
            if (this.checkBoxEnableStorageAlert.Checked)
            {
                permitAlert = "是";
            }
            decimal alertCount = 0M;
            // Only text that ClassData.IsValidNumber accepts reaches decimal.Parse. A blank or
            // rejected alert amount therefore stays 0.
            if (ClassData.IsValidNumber(this.textBoxAlertAmount.Text.Trim()))
            {
                alertCount = decimal.Parse(this.textBoxAlertAmount.Text.Trim());
            }
            decimal refCost = 0M;
            // Staff without cost permission submit protectedREFCost, the cost value held by the
            // form, instead of the text box. Saving therefore does not replace the stored cost
            // with whatever that box shows.
            if (ClassStaticData.currentStaffViewCostPermission)
            {
                if (ClassData.IsValidNumber(this.textBoxREFCost.Text.Trim()))
                {
                    refCost = decimal.Parse(this.textBoxREFCost.Text.Trim());
                }
            }
            else
            {
                refCost = this.protectedREFCost;
            }
            decimal retailPrice = 0M;
            if (ClassData.IsValidNumber(this.textBoxRetailPrice.Text.Trim()))
            {
                retailPrice = decimal.Parse(this.textBoxRetailPrice.Text.Trim());
            }
            decimal minPrice = 0M;
            if (ClassData.IsValidNumber(this.textBoxMinPrice.Text.Trim()))
            {
                minPrice = decimal.Parse(this.textBoxMinPrice.Text.Trim());
            }
            string permitIntegral = "是";
            // Integral is allowed ("是") unless the no-integral radio button is checked.
            if (this.radioButtonNoIntegral.Checked)
            {
                permitIntegral = "否";
            }
            decimal integralPrice = 0M;
            if (ClassData.IsValidNumber(this.textBoxIntegralPrice.Text.Trim()))
            {
                integralPrice = decimal.Parse(this.textBoxIntegralPrice.Text.Trim());
            }
            // The integral rate falls back to -1 when its box holds no valid number.
            // GetOldMerchandiseInfo and DataModified use the same -1 default, so an empty box
            // compares as unchanged.
            decimal integralRate = decimal.Negate(1M);
            if (ClassData.IsValidNumber(this.textBoxIntegralRate.Text.Trim()))
            {
                integralRate = decimal.Parse(this.textBoxIntegralRate.Text.Trim());
            }
            string BarCode = this.textBoxBarCode.Text.Trim();
            string StorageCode = this.textBoxStorageCode.Text.Trim();
            string AidCode = this.textBoxAidCode.Text.Trim();
            string ManageSN = "否";
            if (this.checkBoxManageSN.Checked)
            {
                ManageSN = "是";
            }
            string WeightSellMerchandise = "否";
            if (this.checkBoxWeight.Checked)
            {
                WeightSellMerchandise = "是";
            }
            string PLU = this.textBoxPLU.Text.Trim();
            string ServiceMerchandise = "否";
            if (this.checkBoxServiceMerchandise.Checked)
            {
                ServiceMerchandise = "是";
            }
            string memo = this.richTextBoxMemo.Text.Trim();
            string PicUrl = this.textBoxPictureURL.Text.Trim();
            // Strips the configured picture root so that the stored path is relative to it. For a
            // root R, the text R + "a.jpg" is saved as "a.jpg", while a path outside R is saved as
            // typed.
            if (PicUrl.StartsWith(ClassStaticData.SystemParameter.MerchandisePicturePathRoot))
            {
                PicUrl = PicUrl.Remove(0, ClassStaticData.SystemParameter.MerchandisePicturePathRoot.Length);
            }
            // The sale state defaults to "正在销售" (on sale). Checking the not-for-sale box stores
            // "暂不销售" instead.
            string SaleState = "正在销售";
            if (this.checkBoxNotSale.Checked)
            {
                SaleState = "暂不销售";
            }
            string DeadlineAlert = "否";
            if (this.checkBoxEnableDeadlineAlert.Checked)
            {
                DeadlineAlert = "是";
            }
            // The current category code is passed for two parameters, and the literals "否" and "主"
            // are the same for every insert. The call fills ErrorMessage when it fails.
            if (ClassStaticData.MerchandiseInfo.MerchandiseListAdd(merchandiseName, merchandiseCode, this.currentCategoryCode, this.currentCategoryCode, unit, size, color, specification, model, vendor, band, "否", "主", permitAlert, alertCount, refCost, retailPrice, minPrice, permitIntegral, integralPrice, integralRate, BarCode, StorageCode, AidCode, ManageSN, WeightSellMerchandise, PLU, ServiceMerchandise, memo, PicUrl, SaleState, DeadlineAlert, ref ErrorMessage))
            {
                ClassStaticData.MerchandiseInfo.ChoosedMerchandiseName = merchandiseName;
                ClassStaticData.MerchandiseInfo.ChoosedMerchandiseCode = merchandiseCode;
                // The ID is looked up by name and code after the insert, and this lookup writes
                // into the same ErrorMessage.
                ClassStaticData.MerchandiseInfo.ChoosedMerchandiseID = ClassStaticData.MerchandiseInfo.GetMerchandiseID(merchandiseName, merchandiseCode, ref ErrorMessage);
                // With no parent window, only the shared chosen state is set.
                if (this.ParentWindow != null)
                {
                    this.ParentWindow.SelectMerchandise(merchandiseName, merchandiseCode);
                }
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Reads the form exactly as InsertMerchandiseInfo does, but calls MerchandiseListUpdate.
        /// That call receives the name and code the edit started from (OperatingMerchandiseName,
        /// OperatingMerchandiseCode) next to the edited ones, plus this.Apart where the insert path
        /// passes fixed literals. On success the shared chosen name is updated and the parent
        /// window selects the edited item.
        /// </summary>
        private bool UpdateMerchandiseInfo(ref string ErrorMessage)
        {
            bool flag = false;
            string merchandiseName = this.textBoxMerchandiseName.Text.Trim();
            string merchandiseCode = this.textBoxMerchandiseCode.Text.Trim();
            string unit = this.comboBoxUnit.Text.Trim();
            if ((unit == "- 请输入或选择 -") || (unit == "- 请选择 -"))
            {
                unit = "";
            }
            string size = this.comboBoxSize.Text.Trim();
            if ((size == "- 请输入或选择 -") || (size == "- 请选择 -"))
            {
                size = "";
            }
            string color = this.comboBoxColor.Text.Trim();
            if ((color == "- 请输入或选择 -") || (color == "- 请选择 -"))
            {
                color = "";
            }
            string specification = this.comboBoxSpecification.Text.Trim();
            if ((specification == "- 请输入或选择 -") || (specification == "- 请选择 -"))
            {
                specification = "";
            }
            string model = this.comboBoxModel.Text.Trim();
            if ((model == "- 请输入或选择 -") || (model == "- 请选择 -"))
            {
                model = "";
            }
            string vendor = this.comboBoxVendor.Text.Trim();
            if ((vendor == "- 请输入或选择 -") || (vendor == "- 请选择 -"))
            {
                vendor = "";
            }
            string band = this.comboBoxBand.Text.Trim();
            if ((band == "- 请输入或选择 -") || (band == "- 请选择 -"))
            {
                band = "";
            }
            string permitAlert = "否";
            if (this.checkBoxEnableStorageAlert.Checked)
            {
                permitAlert = "是";
            }
            decimal alertCount = 0M;
            if (ClassData.IsValidNumber(this.textBoxAlertAmount.Text.Trim()))
            {
                alertCount = decimal.Parse(this.textBoxAlertAmount.Text.Trim());
            }
            decimal refCost = 0M;
            // Same permission rule as on insert: without cost permission the protected cost is
            // resent unchanged.
            if (ClassStaticData.currentStaffViewCostPermission)
            {
                if (ClassData.IsValidNumber(this.textBoxREFCost.Text.Trim()))
                {
                    refCost = decimal.Parse(this.textBoxREFCost.Text.Trim());
                }
            }
            else
            {
                refCost = this.protectedREFCost;
            }
            decimal retailPrice = 0M;
            if (ClassData.IsValidNumber(this.textBoxRetailPrice.Text.Trim()))
            {
                retailPrice = decimal.Parse(this.textBoxRetailPrice.Text.Trim());
            }
            decimal minPrice = 0M;
            if (ClassData.IsValidNumber(this.textBoxMinPrice.Text.Trim()))
            {
                minPrice = decimal.Parse(this.textBoxMinPrice.Text.Trim());
            }
            string permitIntegral = "是";
            if (this.radioButtonNoIntegral.Checked)
            {
                permitIntegral = "否";
            }
            decimal integralPrice = 0M;
            if (ClassData.IsValidNumber(this.textBoxIntegralPrice.Text.Trim()))
            {
                integralPrice = decimal.Parse(this.textBoxIntegralPrice.Text.Trim());
            }
            decimal integralRate = decimal.Negate(1M);
            if (ClassData.IsValidNumber(this.textBoxIntegralRate.Text.Trim()))
            {
                integralRate = decimal.Parse(this.textBoxIntegralRate.Text.Trim());
            }
            string BarCode = this.textBoxBarCode.Text.Trim();
            string StorageCode = this.textBoxStorageCode.Text.Trim();
            string AidCode = this.textBoxAidCode.Text.Trim();
            string ManageSN = "否";
            if (this.checkBoxManageSN.Checked)
            {
                ManageSN = "是";
            }
            string WeightSellMerchandise = "否";
            if (this.checkBoxWeight.Checked)
            {
                WeightSellMerchandise = "是";
            }
            string PLU = this.textBoxPLU.Text.Trim();
            string ServiceMerchandise = "否";
            if (this.checkBoxServiceMerchandise.Checked)
            {
                ServiceMerchandise = "是";
            }
            string memo = this.richTextBoxMemo.Text.Trim();
            string PicUrl = this.textBoxPictureURL.Text.Trim();
            // As on insert, a leading picture root is removed before saving. The snapshot in
            // GetOldMerchandiseInfo keeps the full displayed path instead.
            if (PicUrl.StartsWith(ClassStaticData.SystemParameter.MerchandisePicturePathRoot))
            {
                PicUrl = PicUrl.Remove(0, ClassStaticData.SystemParameter.MerchandisePicturePathRoot.Length);
            }
            string SaleState = "正在销售";
            if (this.checkBoxNotSale.Checked)
            {
                SaleState = "暂不销售";
            }
            string DeadlineAlert = "否";
            if (this.checkBoxEnableDeadlineAlert.Checked)
            {
                DeadlineAlert = "是";
            }
            // The original name and code identify the record being edited, and the new values
            // replace them. ErrorMessage receives the failure text when the call returns false.
            if (ClassStaticData.MerchandiseInfo.MerchandiseListUpdate(this.OperatingMerchandiseName, merchandiseName, this.OperatingMerchandiseCode, merchandiseCode, this.currentCategoryCode, this.currentCategoryCode, unit, size, color, specification, model, vendor, band, this.Apart, permitAlert, alertCount, refCost, retailPrice, minPrice, permitIntegral, integralPrice, integralRate, BarCode, StorageCode, AidCode, ManageSN, WeightSellMerchandise, PLU, ServiceMerchandise, memo, PicUrl, SaleState, DeadlineAlert, ref ErrorMessage))
            {
                // When the name changes, ApartListLoaded is reset to false on the shared
                // merchandise info, so the loaded state tied to the old name is no longer treated
                // as current.
                if (this.OperatingMerchandiseName != merchandiseName)
                {
                    ClassStaticData.MerchandiseInfo.ApartListLoaded = false;
                }
                ClassStaticData.MerchandiseInfo.ChoosedMerchandiseName = merchandiseName;
                // The update path needs ParentWindow to be set, because it is used here without
                // the null check applied on insert.
                this.ParentWindow.SelectMerchandise(merchandiseName, merchandiseCode);
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// When the short-name box gains focus, all text in the merchandise name box is selected,
        /// so typing replaces it.
        /// </summary>
        private void textBoxShortName_Enter(object sender, EventArgs e)
        {
            this.textBoxMerchandiseName.SelectAll();
        }

        /// <summary>
        /// Resets the form for the next entry. The bar code is always cleared. If keep-info is
        /// unchecked, all main fields go back to empty or to the first combo item and integral is
        /// switched back on. If keep-info is checked, the other values stay and only a new PLU may
        /// be generated for weight-sold items. In both cases, automatic coding (when enabled) then
        /// overwrites the merchandise code.
        /// </summary>
        private void ClearInfo()
        {
            this.textBoxBarCode.Text = "";
            if (!this.checkBoxKeepInfo.Checked)
            {
                this.textBoxStorageCode.Text = "";
                this.textBoxAidCode.Text = "";
                this.textBoxMerchandiseCode.Text = "";
                this.textBoxMerchandiseName.Text = "";
                this.comboBoxUnit.SelectedIndex = 0;
                this.comboBoxSize.SelectedIndex = 0;
                this.comboBoxColor.SelectedIndex = 0;
                this.comboBoxSpecification.SelectedIndex = 0;
                this.comboBoxModel.SelectedIndex = 0;
                this.comboBoxVendor.SelectedIndex = 0;
                this.comboBoxBand.SelectedIndex = 0;
                // The cost box is cleared only for staff who can see cost. Saves by other staff
                // use protectedREFCost anyway.
                if (ClassStaticData.currentStaffViewCostPermission)
                {
                    this.textBoxREFCost.Text = "";
                }
                this.textBoxRetailPrice.Text = "";
                this.textBoxMinPrice.Text = "";
                this.richTextBoxMemo.Text = "";
                this.checkBoxEnableStorageAlert.Checked = false;
                this.textBoxAlertAmount.Text = "";
                this.checkBoxManageSN.Checked = false;
                // Restores the default "integral allowed" choice, which the save paths read as
                // "是".
                this.radioButtonNoIntegral.Checked = false;
                this.radioButtonIntegral.Checked = true;
                this.textBoxIntegralPrice.Text = "";
                this.checkBoxServiceMerchandise.Checked = false;
                this.checkBoxEnableDeadlineAlert.Checked = false;
            }
            else if (ClassStaticData.SystemParameter.WeightSell.Length > 0)
            {
                string weightSell = ClassStaticData.SystemParameter.WeightSell;
                char[] separator = new char[] { ',' };
                // WeightSell is a comma-separated setting. Item 0 must be "开启" and item 1 must be
                // "自动" for a PLU to be generated. Once both match, a setting with fewer than five
                // items, or with items 3 and 4 that are not integers, makes the code below throw.
                string[] strArray = weightSell.Split(separator);
                if ((strArray[0] == "开启") && (strArray[1] == "自动"))
                {
                    // Code is the inclusive count of integers from item 3 to item 4. For items "1"
                    // and "9999" it is 9999 - 1 + 1 = 9999. A new PLU is requested only when the
                    // weight check box is still checked.
                    int Code = (int.Parse(strArray[4]) - int.Parse(strArray[3])) + 1;
                    if (this.checkBoxWeight.Checked)
                    {
                        string newPLU = this.GetNewPLU(Code);
                        this.textBoxPLU.Text = newPLU;
                    }
                }
            }
            // Automatic coding runs after either branch, so when it is enabled the code box always
            // receives a value from getNewMerchandiseCode, and generateAidCode follows it.
            if (ClassStaticData.SystemParameter.MerchandiseAutoCode)
            {
                this.textBoxMerchandiseCode.Text = this.getNewMerchandiseCode();
                this.generateAidCode();
            }
        }

        /// <summary>
        /// Sets the hint labels from the configured code lengths. A length of 0 means no fixed
        /// length, and the label then states a maximum instead: 2000 characters for bar codes and
        /// 20 for storage codes. For example, a BarCodeLength of 13 produces
        /// "条形码必须为13位，多个条形码需要用空格分隔".
        /// </summary>
        private void SetTipMessage()
        {
            if (ClassStaticData.SystemParameter.BarCodeLength == 0)
            {
                this.labelBarCodeTip.Text = "条形码最多允许2000位，多个条形码需要用空格分隔";
            }
            else
            {
                this.labelBarCodeTip.Text = "条形码必须为" + ClassStaticData.SystemParameter.BarCodeLength.ToString() + "位，多个条形码需要用空格分隔";
            }
            if (ClassStaticData.SystemParameter.StorageCodeLength == 0)
            {
                this.labelStorageCodeTip.Text = "店内码最多允许20位";
            }
            else
            {
                this.labelStorageCodeTip.Text = "店内码必须为" + ClassStaticData.SystemParameter.StorageCodeLength.ToString() + "位";
            }
        }

        /// <summary>
        /// Returns true when any space-separated bar code has a length other than BarCodeLength.
        /// Appending a space makes the last code end at a space like the others. Each space at
        /// index i closes the code that starts at num, and that code's length is i - num. With a
        /// length of 13 and "1234567890123 1234567890124", the spaces at 13 and 27 give 13 - 0 = 13
        /// and 27 - 14 = 13, so the result is false. Two spaces in a row produce a 0-length code,
        /// which fails unless BarCodeLength is 0.
        /// </summary>
        private bool IncludeInvalidLength(string BarCodeString)
        {
            bool flag = false;
            BarCodeString = BarCodeString.Trim();
            BarCodeString = BarCodeString + " ";
            if (BarCodeString.Length > 0)
            {
                int num = 0;
                for (int i = 0; i < BarCodeString.Length; i++)
                {
                    if (BarCodeString.Substring(i, 1) == " ")
                    {
                        if ((i - num) != ClassStaticData.SystemParameter.BarCodeLength)
                        {
                            flag = true;
                            break;
                        }
                        // The next code starts just after this space.
                        num = i + 1;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Calls MerchandiseListEnable for the given name, code and category. Success is judged by
        /// ErrorMessage being empty, not by the returned flag. Only in that case are the shared
        /// chosen category, name and code set and the parent's list refreshed for that category. A
        /// message left in ErrorMessage before the call also skips that update, so it must be empty
        /// on entry. The method returns the enable call's own result.
        /// </summary>
        private bool ActiveMerchandise(string ShortName, string MerchandiseCode, string Category, ref string ErrorMessage)
        {
            bool flag = ClassStaticData.MerchandiseInfo.MerchandiseListEnable(ShortName, MerchandiseCode, Category, ref ErrorMessage);
            if (ErrorMessage == "")
            {
                ClassStaticData.MerchandiseInfo.ChoosedCategory = Category;
                ClassStaticData.MerchandiseInfo.ChoosedMerchandiseName = ShortName;
                ClassStaticData.MerchandiseInfo.ChoosedMerchandiseCode = MerchandiseCode;
                this.ParentWindow.RefreshMerchandiseList(Category);
            }
            return flag;
        }

        /// <summary>
        /// Stores the current form values in the Old* fields for DataModified to compare against
        /// later. Call it after the form shows the record and before the user edits. Its
        /// normalization matches DataModified field by field, including the parts that differ from
        /// the save paths: untrimmed bar, storage and aid codes, an untrimmed alert amount, and the
        /// picture path kept with its root.
        /// </summary>
        private void GetOldMerchandiseInfo()
        {
            this.OldMerchandiseName = this.textBoxMerchandiseName.Text.Trim();
            this.OldMerchandiseCode = this.textBoxMerchandiseCode.Text.Trim();
            this.OldUnit = this.comboBoxUnit.Text.Trim();
            if ((this.OldUnit == "- 请输入或选择 -") || (this.OldUnit == "- 请选择 -"))
            {
                this.OldUnit = "";
            }
            this.OldSize = this.comboBoxSize.Text.Trim();
            if ((this.OldSize == "- 请输入或选择 -") || (this.OldSize == "- 请选择 -"))
            {
                this.OldSize = "";
            }
            this.OldColor = this.comboBoxColor.Text.Trim();
            if ((this.OldColor == "- 请输入或选择 -") || (this.OldColor == "- 请选择 -"))
            {
                this.OldColor = "";
            }
            this.OldSpecification = this.comboBoxSpecification.Text.Trim();
            if ((this.OldSpecification == "- 请输入或选择 -") || (this.OldSpecification == "- 请选择 -"))
            {
                this.OldSpecification = "";
            }
            this.OldModel = this.comboBoxModel.Text.Trim();
            if ((this.OldModel == "- 请输入或选择 -") || (this.OldModel == "- 请选择 -"))
            {
                this.OldModel = "";
            }
            this.OldVendor = this.comboBoxVendor.Text.Trim();
            if ((this.OldVendor == "- 请输入或选择 -") || (this.OldVendor == "- 请选择 -"))
            {
                this.OldVendor = "";
            }
            this.OldBand = this.comboBoxBand.Text.Trim();
            if ((this.OldBand == "- 请输入或选择 -") || (this.OldBand == "- 请选择 -"))
            {
                this.OldBand = "";
            }
            this.OldAlert = "否";
            if (this.checkBoxEnableStorageAlert.Checked)
            {
                this.OldAlert = "是";
            }
            this.OldAlertCount = 0M;
            // The alert amount is parsed from the untrimmed text both here and in DataModified, so
            // both sides of the comparison see the same input.
            if (ClassData.IsValidNumber(this.textBoxAlertAmount.Text))
            {
                this.OldAlertCount = decimal.Parse(this.textBoxAlertAmount.Text);
            }
            this.OldREFCost = 0M;
            if (ClassStaticData.currentStaffViewCostPermission)
            {
                if (ClassData.IsValidNumber(this.textBoxREFCost.Text.Trim()))
                {
                    this.OldREFCost = decimal.Parse(this.textBoxREFCost.Text.Trim());
                }
            }
            else
            {
                // Without cost permission the snapshot holds protectedREFCost, and DataModified
                // reads the same value, so the cost never shows as changed for such staff.
                this.OldREFCost = this.protectedREFCost;
            }
            this.OldRetailPrice = 0M;
            if (ClassData.IsValidNumber(this.textBoxRetailPrice.Text.Trim()))
            {
                this.OldRetailPrice = decimal.Parse(this.textBoxRetailPrice.Text.Trim());
            }
            this.OldMinPrice = 0M;
            if (ClassData.IsValidNumber(this.textBoxMinPrice.Text.Trim()))
            {
                this.OldMinPrice = decimal.Parse(this.textBoxMinPrice.Text.Trim());
            }
            // Integral state comes from the integral radio button, the same way DataModified
            // derives it.
            this.OldIntegralState = "否";
            if (this.radioButtonIntegral.Checked)
            {
                this.OldIntegralState = "是";
            }
            this.OldIntegralprice = 0M;
            // The price and rate count only while integral is on. When it is off they keep 0 and
            // -1, as in DataModified, so text left in those boxes does not register as a change.
            if (this.radioButtonIntegral.Checked && ClassData.IsValidNumber(this.textBoxIntegralPrice.Text))
            {
                this.OldIntegralprice = decimal.Parse(this.textBoxIntegralPrice.Text);
            }
            this.OldIntegralRate = decimal.Negate(1M);
            if (this.radioButtonIntegral.Checked && ClassData.IsValidNumber(this.textBoxIntegralRate.Text.Trim()))
            {
                this.OldIntegralRate = decimal.Parse(this.textBoxIntegralRate.Text.Trim());
            }
            // These codes are stored untrimmed, and DataModified also compares untrimmed text, so
            // adding or removing surrounding spaces counts as an edit.
            this.OldBarCode = this.textBoxBarCode.Text;
            this.OldStorageCode = this.textBoxStorageCode.Text;
            this.OldAidCode = this.textBoxAidCode.Text;
            this.OldManageSN = "否";
            if (this.checkBoxManageSN.Checked)
            {
                this.OldManageSN = "是";
            }
            this.OldWeightSellMerchandise = "否";
            if (this.checkBoxWeight.Checked)
            {
                this.OldWeightSellMerchandise = "是";
            }
            this.OldPLU = this.textBoxPLU.Text.Trim();
            // The service flag uses three states: Checked gives "是", Unchecked gives "否", and
            // Indeterminate stays "".
            this.OldServiceMerchandise = "";
            if (this.checkBoxServiceMerchandise.CheckState == CheckState.Checked)
            {
                this.OldServiceMerchandise = "是";
            }
            else if (this.checkBoxServiceMerchandise.CheckState == CheckState.Unchecked)
            {
                this.OldServiceMerchandise = "否";
            }
            this.OldMemo = this.richTextBoxMemo.Text.Trim();
            // The picture path is kept as displayed, root prefix included. DataModified reads it
            // the same way, and the prefix is removed only when saving.
            this.OldPicURL = this.textBoxPictureURL.Text.Trim();
            if (this.checkBoxNotSale.Checked)
            {
                this.OldSaleSate = "暂不销售";
            }
            else
            {
                this.OldSaleSate = "正在销售";
            }
            // Deadline alert uses the same three-state mapping as the service flag, with
            // Indeterminate stored as "".
            this.OldDeadlineAlert = "否";
            if (this.checkBoxEnableDeadlineAlert.CheckState == CheckState.Checked)
            {
                this.OldDeadlineAlert = "是";
            }
            if (this.checkBoxEnableDeadlineAlert.CheckState == CheckState.Indeterminate)
            {
                this.OldDeadlineAlert = "";
            }
        }

        /// <summary>
        /// Rebuilds the current values with the snapshot's normalization and returns true if any
        /// field differs from its Old* counterpart. Every comparison runs, and a single difference
        /// is enough for true.
        /// </summary>
        private bool DataModified()
        {
            bool flag = false;
            string merchandiseName = this.textBoxMerchandiseName.Text.Trim();
            string merchandiseCode = this.textBoxMerchandiseCode.Text.Trim();
            string unit = this.comboBoxUnit.Text.Trim();
            if ((unit == "- 请输入或选择 -") || (unit == "- 请选择 -"))
            {
                unit = "";
            }
            string size = this.comboBoxSize.Text.Trim();
            if ((size == "- 请输入或选择 -") || (size == "- 请选择 -"))
            {
                size = "";
            }
            string color = this.comboBoxColor.Text.Trim();
            if ((color == "- 请输入或选择 -") || (color == "- 请选择 -"))
            {
                color = "";
            }
            string specification = this.comboBoxSpecification.Text.Trim();
            if ((specification == "- 请输入或选择 -") || (specification == "- 请选择 -"))
            {
                specification = "";
            }
            string model = this.comboBoxModel.Text.Trim();
            if ((model == "- 请输入或选择 -") || (model == "- 请选择 -"))
            {
                model = "";
            }
            string vendor = this.comboBoxVendor.Text.Trim();
            if ((vendor == "- 请输入或选择 -") || (vendor == "- 请选择 -"))
            {
                vendor = "";
            }
            string band = this.comboBoxBand.Text.Trim();
            if ((band == "- 请输入或选择 -") || (band == "- 请选择 -"))
            {
                band = "";
            }
            string alert = "否";
            if (this.checkBoxEnableStorageAlert.Checked)
            {
                alert = "是";
            }
            decimal alertCount = 0M;
            if (ClassData.IsValidNumber(this.textBoxAlertAmount.Text))
            {
                alertCount = decimal.Parse(this.textBoxAlertAmount.Text);
            }
            decimal refCost = 0M;
            if (ClassStaticData.currentStaffViewCostPermission)
            {
                if (ClassData.IsValidNumber(this.textBoxREFCost.Text.Trim()))
                {
                    refCost = decimal.Parse(this.textBoxREFCost.Text.Trim());
                }
            }
            else
            {
                refCost = this.protectedREFCost;
            }
            decimal retailPrice = 0M;
            if (ClassData.IsValidNumber(this.textBoxRetailPrice.Text.Trim()))
            {
                retailPrice = decimal.Parse(this.textBoxRetailPrice.Text.Trim());
            }
            decimal minPrice = 0M;
            if (ClassData.IsValidNumber(this.textBoxMinPrice.Text.Trim()))
            {
                minPrice = decimal.Parse(this.textBoxMinPrice.Text.Trim());
            }
            // Integral state, price and rate are read only through the integral radio button,
            // matching GetOldMerchandiseInfo.
            string integralState = "否";
            if (this.radioButtonIntegral.Checked)
            {
                integralState = "是";
            }
            decimal integralPrice = 0M;
            decimal integralRate = decimal.Negate(1M);
            if (this.radioButtonIntegral.Checked)
            {
                if (ClassData.IsValidNumber(this.textBoxIntegralPrice.Text.Trim()))
                {
                    integralPrice = decimal.Parse(this.textBoxIntegralPrice.Text.Trim());
                }
                if (ClassData.IsValidNumber(this.textBoxIntegralRate.Text.Trim()))
                {
                    integralRate = decimal.Parse(this.textBoxIntegralRate.Text.Trim());
                }
                else
                {
                    integralRate = decimal.Negate(1M);
                }
            }
            string BarCode = this.textBoxBarCode.Text;
            string StorageCode = this.textBoxStorageCode.Text;
            string AidCode = this.textBoxAidCode.Text;
            string ManageSN = "否";
            if (this.checkBoxManageSN.Checked)
            {
                ManageSN = "是";
            }
            string WeightSellMerchandise = "否";
            if (this.checkBoxWeight.Checked)
            {
                WeightSellMerchandise = "是";
            }
            string PLU = this.textBoxPLU.Text.Trim();
            string ServiceMerchandise = "否";
            if (this.checkBoxServiceMerchandise.Checked)
            {
                ServiceMerchandise = "是";
            }
            string memo = this.richTextBoxMemo.Text.Trim();
            // The picture path keeps its root prefix here, as it does in the snapshot, so the two
            // compare like for like.
            string picURL = this.textBoxPictureURL.Text.Trim();
            string SaleState = "正在销售";
            if (this.checkBoxNotSale.Checked)
            {
                SaleState = "暂不销售";
            }
            string DeadlineAlert = "否";
            if (this.checkBoxEnableDeadlineAlert.Checked)
            {
                DeadlineAlert = "是";
            }
            if (this.OldMerchandiseCode != merchandiseCode)
            {
                flag = true;
            }
            if (this.OldMerchandiseName != merchandiseName)
            {
                flag = true;
            }
            if (this.OldUnit != unit)
            {
                flag = true;
            }
            if (this.OldSize != size)
            {
                flag = true;
            }
            if (this.OldColor != color)
            {
                flag = true;
            }
            if (this.OldSpecification != specification)
            {
                flag = true;
            }
            if (this.OldModel != model)
            {
                flag = true;
            }
            if (this.OldVendor != vendor)
            {
                flag = true;
            }
            if (this.OldBand != band)
            {
                flag = true;
            }
            if (this.OldAlert != alert)
            {
                flag = true;
            }
            if (this.OldAlertCount != alertCount)
            {
                flag = true;
            }
            if (this.OldREFCost != refCost)
            {
                flag = true;
            }
            if (this.OldRetailPrice != retailPrice)
            {
                flag = true;
            }
            if (this.OldMinPrice != minPrice)
            {
                flag = true;
            }
            // Integral fields are compared only while the member function setting is not "关闭".
            // When it is "关闭", integral edits alone do not make the form count as modified.
            if (!ClassStaticData.SystemParameter.MemberFunctionState.Equals("关闭"))
            {
                if (this.OldIntegralState != integralState)
                {
                    flag = true;
                }
                if (this.OldIntegralprice != integralPrice)
                {
                    flag = true;
                }
                if (this.OldIntegralRate != integralRate)
                {
                    flag = true;
                }
            }
            if (this.OldBarCode != BarCode)
            {
                flag = true;
            }
            if (this.OldStorageCode != StorageCode)
            {
                flag = true;
            }
            if (this.OldAidCode != AidCode)
            {
                flag = true;
            }
            if (this.OldManageSN != ManageSN)
            {
                flag = true;
            }
            if (this.OldWeightSellMerchandise != WeightSellMerchandise)
            {
                flag = true;
            }
            // Here the service and deadline flags are only ever "是" or "否". A snapshot taken from
            // an Indeterminate box holds "" and therefore differs from either value.
            if (this.OldServiceMerchandise != ServiceMerchandise)
            {
                flag = true;
            }
            if (this.OldPLU != PLU)
            {
                flag = true;
            }
            if (this.OldMemo != memo)
            {
                flag = true;
            }
            if (this.OldPicURL != picURL)
            {
                flag = true;
            }
            if (this.OldSaleSate != SaleState)
            {
                flag = true;
            }
            if (this.OldDeadlineAlert != DeadlineAlert)
            {
                flag = true;
            }
            return flag;
        }
    }
}
