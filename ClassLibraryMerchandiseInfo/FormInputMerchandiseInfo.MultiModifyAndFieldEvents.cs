/*
 * Lets one form edit several products at once, and handles the form's field events.
 * GetMultiMerchandiseInfo reads every product listed in MerchandiseNameList and
 * MerchandiseCodeList and shows a value only where all of them agree. When the user may not see
 * costs, it keeps a shared cost in protectedREFCost. UpdateMultiMerchandiseInfo later reads each
 * product again, lays the form's values over the stored ones and writes each product back, so
 * protectedREFCost is only set if the load ran before the save. In the save, blank or non-numeric
 * text (read as -1), an indeterminate check box, an empty integral state and the combo text "-
 * 保留原值 -" each mean "keep every product's own value". The other handlers enable the save buttons
 * on edits, select a box's text on entry, and open lookup or list dialogs, after which the list is
 * reloaded and any newly chosen item is selected through SetComboBox.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Data.SqlTypes;
using ClassLibraryCommon;
using ClassLibraryData;
using ClassLibraryBaseInfo.MerchandiseInfo;


namespace ClassLibraryMerchandiseInfo
{
	public partial class FormInputMerchandiseInfo : System.Windows.Forms.Form 
	{
		/// <summary>
		/// Get MerchandiseInfo of String ArrayList MerchandiseNameList.
		/// </summary>
		private void GetMultiMerchandiseInfo()
		{
			// Gathers each selected product's fields and shows a value only where every product
			// shares it; otherwise the control is left blank, set to the first list entry, or set
			// to the indeterminate check state.
			ArrayList alUnit = new ArrayList();
			// Each list gets exactly one entry per product, in list order, so index i - 1 in the
			// comparisons below is always the product read just before the current one.
			ArrayList alREFCost = new ArrayList();
			ArrayList alRetailPrice = new ArrayList();
			ArrayList alMinPrice = new ArrayList();
			ArrayList alCategoryKey = new ArrayList();
			ArrayList alSize = new ArrayList();
			ArrayList alColor = new ArrayList();
			ArrayList alSpecification = new ArrayList();
			ArrayList alModel = new ArrayList();
			ArrayList alVendor = new ArrayList();
			ArrayList alBand = new ArrayList();
			ArrayList alIntegralState = new ArrayList();
			ArrayList alAlertAmount = new ArrayList();
			ArrayList alAlertState = new ArrayList();
			ArrayList alIntegralPrice = new ArrayList();
			ArrayList alIntegralRate = new ArrayList();
			ArrayList alManageSN = new ArrayList();
			ArrayList alWeight = new ArrayList();
			ArrayList alPictureURL = new ArrayList();
			ArrayList alMemo = new ArrayList();
			ArrayList alNotSale = new ArrayList();
			ArrayList alServiceMerchandise = new ArrayList();
            ArrayList alDeadlineAlert = new ArrayList();
			// Every flag starts true and can only be turned false, so when a single product is
			// selected every field counts as shared and shows that product's value.
			bool UnitList = true;
			bool REFCostList = true;
			bool RetailPriceList = true;
			bool MinPriceList = true;
			bool SizeList = true;
			bool ColorList = true;
			bool SpecificationList = true;
			bool ModelList = true;
			bool VendorList = true;
			bool BandList = true;
			bool IntegralStateList = true;
			bool AlertAmountList = true;
			bool AlertStateList = true;
			bool IntegralPriceList = true;
			bool IntegralRateList = true;
			bool ManageSNList = true;
			bool WeightList = true;
			bool PictureURLList = true;
			bool MemoList = true;
			bool NotSaleList = true;
			bool ServiceMerchandiseList = true;
            bool DeadlineAlertList = true;
			// These strings are passed by ref for every product, so after each call they hold the
			// values just read for that product.
			string strCategoryCode = "", strBarCode = "", strStorageCode = "", strLocation = "";
			string strSize = "", strColor = "", strSpecification = "", strModel = "", strVendor = "", strBand = "", strAlertState = "", strAlertAmount = "", strREFCost = "", strRetailPrice = "", strMinPrice = "", strIntegralState = "";
			string strIntegralPrice = "", strIntegralRate = "", strUnit = "", strManageSN = "", strAidCode = "", strPictureURL = "", strMemo = "", strNotSale = "", strWeight = "", strServiceMerchandise = "";
            string strDeadlineAlert = "";

			// MerchandiseNameList and MerchandiseCodeList are read by the same index, so they must
			// be the same length and in the same order.
			for(int i = 0, j = MerchandiseNameList.Count; i < j; i++)
			{
				// These form fields are also read by the change handlers below, which enable "Save
				// and new" only while both are empty, so this loop affects which buttons the edits
				// can enable.
				OperatingMerchandiseName = MerchandiseNameList[i].ToString();
				OperatingMerchandiseCode = MerchandiseCodeList[i].ToString();
				// All the ref strings are filled for the current name and code before any of them
				// is added to a list or compared.
				GetMerchandiseInfoDetail(OperatingMerchandiseName, OperatingMerchandiseCode, ref strCategoryCode, ref strUnit, ref strSize, ref strColor, ref strSpecification, ref strModel, ref strVendor, ref strBand, ref strAlertState, ref strAlertAmount, ref strREFCost, ref strRetailPrice, ref strMinPrice, ref strIntegralState, ref strIntegralPrice, ref strIntegralRate, ref strBarCode, ref strStorageCode, ref strAidCode, ref strManageSN, ref strWeight, ref strLocation, ref strServiceMerchandise, ref strMemo, ref strPictureURL, ref strNotSale, ref strDeadlineAlert);
				alUnit.Add(strUnit);
                alAlertState.Add(strAlertState);
                alAlertAmount.Add(strAlertAmount);
				alCategoryKey.Add(strCategoryCode);
				alREFCost.Add(strREFCost);
				alRetailPrice.Add(strRetailPrice);
				alMinPrice.Add(strMinPrice);
				alSize.Add(strSize);
				alColor.Add(strColor);
				alSpecification.Add(strSpecification);
				alModel.Add(strModel);
				alVendor.Add(strVendor);
				alBand.Add(strBand);
				// Any integral state other than "否", including an empty one, is treated as "是".
				// This way a missing value matches products marked "是".
				if(strIntegralState != "否")
				{
					strIntegralState = "是";
				}
				alIntegralState.Add(strIntegralState);
				alIntegralPrice.Add(strIntegralPrice);
				alIntegralRate.Add(strIntegralRate);
				alManageSN.Add(strManageSN);
				alPictureURL.Add(strPictureURL);
				alMemo.Add(strMemo);
				alNotSale.Add(strNotSale);
				alWeight.Add(strWeight);
				alServiceMerchandise.Add(strServiceMerchandise);
                alDeadlineAlert.Add(strDeadlineAlert);
				// Each item is compared only with the one before it. A field stays shared only if
				// every neighbouring pair is equal, which means all items are equal.
				if(i > 0)
				{
					// Example: units "个", "个", "盒" give equal at i = 1 and different at i = 2, so
					// UnitList becomes false and stays false, and the unit box is later set to its
					// first entry.
					if(strUnit != alUnit[i - 1].ToString())
					{
						UnitList = false;
					}

					if(strAlertState != alAlertState[i-1].ToString())
					{
						AlertStateList = false;
					}
					
					if(strAlertAmount != alAlertAmount[i-1].ToString())
					{
						AlertAmountList = false;
					}
					
					if(strREFCost != alREFCost[i - 1].ToString())
					{
						REFCostList = false;
					}
					if(strRetailPrice != alRetailPrice[i - 1].ToString())
					{
						RetailPriceList = false;
					}
					if(strMinPrice != alMinPrice[i - 1].ToString())
					{
						MinPriceList = false;
					}
					if(strSize != alSize[i - 1].ToString())
					{
						SizeList = false;
					}
					if(strColor != alColor[i - 1].ToString())
					{
						ColorList = false;
					}
					if (strSpecification != alSpecification[i - 1].ToString())
					{
						SpecificationList = false;
					}
					if(strModel != alModel[i - 1].ToString())
					{
						ModelList = false;
					}
					if(strVendor != alVendor[i - 1].ToString())
					{
						VendorList = false;
					}
					if(strBand != alBand[i - 1].ToString())
					{
						BandList = false;
					}
					if(strIntegralState != alIntegralState[i - 1].ToString())
					{
						IntegralStateList = false;
					}
					if(strIntegralPrice != alIntegralPrice[i - 1].ToString())
					{
						IntegralPriceList = false;
					}
					if(strIntegralRate != alIntegralRate[i - 1].ToString())
					{
						IntegralRateList = false;
					}
					if(strManageSN != alManageSN[i - 1].ToString())
					{
						ManageSNList = false;
					}
					if(strPictureURL != alPictureURL[i - 1].ToString())
					{
						PictureURLList = false;
					}
					if(strMemo != alMemo[i - 1].ToString())
					{
						MemoList = false;
					}
					if(strNotSale != alNotSale[i - 1].ToString())
					{
						NotSaleList = false;
					}
					if(strWeight != alWeight[i - 1].ToString())
					{
						WeightList = false;
					}
					if(strServiceMerchandise != alServiceMerchandise[i - 1].ToString())
					{
						ServiceMerchandiseList = false;
					}
                    if (strDeadlineAlert != alDeadlineAlert[i - 1].ToString())
                    {
                        DeadlineAlertList = false;
                    }
				}
			}
			// After the loop, the str variables hold the last product's values. They are used only
			// when the matching flag is still true, so they equal every product's value.
			SetComboBox(comboBoxUnit, UnitList, strUnit);
			SetComboBox(comboBoxSize, SizeList, strSize);
			SetComboBox(comboBoxColor, ColorList, strColor);
			SetComboBox(comboBoxSpecification, SpecificationList, strSpecification);
			SetComboBox(comboBoxModel, ModelList, strModel);
			SetComboBox(comboBoxVendor, VendorList, strVendor);
			SetComboBox(comboBoxBand, BandList, strBand);
			// Check boxes use three states. A shared "是" checks the box and any other shared value
			// clears it. Mixed values such as "是" and "否" make it indeterminate, and
			// UpdateMultiMerchandiseInfo reads indeterminate as "keep each product's value".
			if(AlertStateList)
			{
				if(strAlertState.Equals("是"))
				{
					checkBoxEnableStorageAlert.Checked = true;
				}
				else
				{
					checkBoxEnableStorageAlert.Checked = false;
				}
			}
			else
			{
				checkBoxEnableStorageAlert.CheckState = CheckState.Indeterminate;
			}
			
			// A differing amount writes nothing here. If the box is empty at save time, the text
			// becomes -1 and each product keeps its stored amount.
			if(AlertAmountList)
			{
				textBoxAlertAmount.Text = strAlertAmount;
			}
			if(REFCostList)
			{
				// When the user may not see costs, a shared cost goes into protectedREFCost
				// instead of the text box. The save then writes it back unchanged.
				if(ClassStaticData.currentStaffViewCostPermission)
				{
					// The formatted text is what the save later checks with IsValidNumber and
					// parses back into the cost.
					textBoxREFCost.Text = ClassLibraryCommon.ClassData.MoneyFormat(strREFCost);
				}
				else
				{
					// This runs only when every product has the same cost. If the costs differ,
					// protectedREFCost is not set here.
					protectedREFCost = decimal.Parse(strREFCost);
				}
			}
			// Retail and minimum price follow the same pattern: a shared value is formatted into
			// the box, and differing values write nothing, so an empty box saves as -1 (keep).
			if(RetailPriceList)
			{
				textBoxRetailPrice.Text = ClassLibraryCommon.ClassData.MoneyFormat(strRetailPrice);
			}
			if(MinPriceList)
			{
				textBoxMinPrice.Text = ClassLibraryCommon.ClassData.MoneyFormat(strMinPrice);
			}
			// When the products differ, neither radio button is set here. If neither is checked at
			// save time, the integral state sent is empty and each product keeps its own.
			if(IntegralStateList)
			{
				if(strIntegralState.Equals("是"))
				{
					radioButtonIntegral.Checked = true;
				}
				else
				{
					radioButtonNoIntegral.Checked = true;
				}
			}
			// -1 stands for "not set", so the box stays empty. The && stops the parse when the
			// products differ.
			if(IntegralPriceList && decimal.Parse(strIntegralPrice) != -1)
			{
				textBoxIntegralPrice.Text = ClassLibraryCommon.ClassData.MoneyFormat(strIntegralPrice);
			}
			// The integral rate uses the same -1 rule as the integral price above.
			if(IntegralRateList && decimal.Parse(strIntegralRate) != -1)
			{
				textBoxIntegralRate.Text = ClassLibraryCommon.ClassData.MoneyFormat(strIntegralRate);
			}			
			// Serial-number management, weight and service merchandise use the same three-state
			// pattern as the storage alert check box.
			if(ManageSNList)
			{
				if(strManageSN.Equals("是"))
				{
					checkBoxManageSN.Checked = true;
				}
				else
				{
					checkBoxManageSN.Checked = false;
				}
			}
			else
			{
				checkBoxManageSN.CheckState = CheckState.Indeterminate;
			}
			if(WeightList)
			{
				if(strWeight.Equals("是"))
				{
					checkBoxWeight.Checked = true;
				}
				else
				{
					checkBoxWeight.Checked = false;
				}
			}
			else
			{
				checkBoxWeight.CheckState = CheckState.Indeterminate;
			}

			if(ServiceMerchandiseList)
			{
				if(strServiceMerchandise.Equals("是"))
				{
					checkBoxServiceMerchandise.Checked = true;
				}
				else
				{
					checkBoxServiceMerchandise.Checked = false;
				}
			}
			else
			{
				checkBoxServiceMerchandise.CheckState = CheckState.Indeterminate;
			}
			if(MemoList)
			{
				richTextBoxMemo.Text = strMemo;
			}
			// The picture is loaded only when every product has the same path. The path passed on
			// is the stored value, while the save strips the picture root from the box text before
			// storing it.
			if(PictureURLList)
			{
				textBoxPictureURL.Text = strPictureURL;
				SetMerchandisePicture(strPictureURL);
			}
			
			if(NotSaleList)
			{
				// Not-sale is stored as text rather than "是"/"否". Only "暂不销售" checks the box, and
				// the save writes back "暂不销售" or "正在销售".
				if(strNotSale.Equals("暂不销售"))
				{
					checkBoxNotSale.Checked = true;
				}
				else
				{
					checkBoxNotSale.Checked = false;
				}
			}
			else
			{
				checkBoxNotSale.CheckState = CheckState.Indeterminate;
			}
            // The deadline alert uses the same three-state pattern, with "是" checking the box.
            if (DeadlineAlertList)
            {
                if (strDeadlineAlert.Equals("是"))
                {
                    checkBoxEnableDeadlineAlert.Checked = true;
                }
                else
                {
                    checkBoxEnableDeadlineAlert.Checked = false;
                }
            }
            else
            {
                checkBoxEnableDeadlineAlert.CheckState = CheckState.Indeterminate;
            }
		}


		/// <summary>
		/// 设置下拉框的选中项或添加一项新项
		/// </summary>
		private void SetComboBox(ComboBox paraComboBox, bool isOK, string itemName)
		{
			// With isOK false the first item is selected. The save keeps each product's value only
			// if that item's text is "- 保留原值 -"; any other first item is written to every product.
			int unitIndex = 0;
			if (isOK)
			{
				// A negative index means itemName is not in the list yet.
				unitIndex = ClassLibraryCommon.ClassData.GetItemIndex(paraComboBox, itemName);
				if (unitIndex >= 0)
				{
					paraComboBox.SelectedIndex = unitIndex;
				}   
				else
				{
					// Example: "箱" is not found, so the index is negative, "箱" is inserted at
					// position 0 and selected; the existing items stay after it.
					paraComboBox.Items.Insert(0, itemName);
					paraComboBox.SelectedIndex = 0;
				}

			}
			else
			{
				// This assumes the box has at least one item, since index 0 must exist.
				paraComboBox.SelectedIndex = 0;
			}

		}//SetComboBox();	


		/// <summary>
		/// UpdateMultiMerchandiseInfo
		/// </summary>
		private bool UpdateMultiMerchandiseInfo(ref string ErrorMessage)
		{
			// Every form value is read once before the loop, so all products receive the same
			// overlay. Any failed update clears result.
			bool result = true;
			string strMerchandiseName = "";
			string strUnit = comboBoxUnit.Text.Trim();
			string strSize = comboBoxSize.Text.Trim();
			string strColor = comboBoxColor.Text.Trim();
			string strSpecification = comboBoxSpecification.Text.Trim();
			string strModel = comboBoxModel.Text.Trim();
			string strVendor = comboBoxVendor.Text.Trim();
			string strBand = comboBoxBand.Text.Trim();
			// Unchecked and indeterminate both give "否" here. The indeterminate case is filtered
			// out in the loop before this value is applied.
			string strAlertState = "否";
			if(checkBoxEnableStorageAlert.Checked)
			{
				strAlertState = "是";
			}
			decimal decAlertAmount;
			// Text that is empty or not a number becomes -1, which means "keep each product's
			// value". A typed -1 is therefore also treated as keep.
			if(ClassLibraryCommon.ClassData.IsValidNumber(textBoxAlertAmount.Text.Trim()))
			{
				decAlertAmount = decimal.Parse(textBoxAlertAmount.Text.Trim());
			}
			else
			{
				decAlertAmount = -1;
			}			
			decimal decREFCost;
			// Without cost permission the box is never filled. The hidden shared cost is sent back
			// instead.
			if(ClassStaticData.currentStaffViewCostPermission)
			{
				if(ClassLibraryCommon.ClassData.IsValidNumber(textBoxREFCost.Text.Trim()))
				{
					decREFCost = decimal.Parse(textBoxREFCost.Text.Trim());
				}
				else
				{
					decREFCost = -1;
				}
			}
			else
			{
				decREFCost = protectedREFCost;
			}
			// Retail and minimum price turn text into numbers the same way as the alert amount: a
			// valid number is parsed, and anything else becomes -1 (keep).
			decimal decRetailPrice;
			if(ClassLibraryCommon.ClassData.IsValidNumber(textBoxRetailPrice.Text.Trim()))
			{
				decRetailPrice = decimal.Parse(textBoxRetailPrice.Text.Trim());
			}
			else
			{
				decRetailPrice = -1;
			}
			decimal decMinPrice;
			if(ClassLibraryCommon.ClassData.IsValidNumber(textBoxMinPrice.Text.Trim()))
			{
				decMinPrice = decimal.Parse(textBoxMinPrice.Text.Trim());
			}
			else
			{
				decMinPrice = -1;
			}
			// An empty state means neither radio button was chosen, so each product keeps its own
			// integral state.
			string strIntegralState = "";
			if(radioButtonIntegral.Checked)
			{
				strIntegralState = "是";
			} else if(radioButtonNoIntegral.Checked)
			{
				strIntegralState = "否";
			}
			// The integral price and rate start at -1 and are replaced only by text that
			// IsValidNumber accepts.
			decimal decIntegralPrice = -1;
			if(ClassLibraryCommon.ClassData.IsValidNumber(textBoxIntegralPrice.Text.Trim()))
			{
				decIntegralPrice = decimal.Parse(textBoxIntegralPrice.Text.Trim());
			}
			decimal decIntegralRate = -1;
			if(ClassLibraryCommon.ClassData.IsValidNumber(textBoxIntegralRate.Text.Trim()))
			{
				decIntegralRate = decimal.Parse(textBoxIntegralRate.Text.Trim());
			}
			// As with the alert state, unchecked and indeterminate both give "否" for serial
			// numbers and weight, and the loop applies them only when the box is not
			// indeterminate.
			string strManageSN = "否";
			if(checkBoxManageSN.Checked)
			{
				strManageSN = "是";
			}
			string strWeight = "否";
			if(checkBoxWeight.Checked)
			{
				strWeight = "是";
			}
			string strServiceMerchandise = "否";
			if(checkBoxServiceMerchandise.Checked)
			{
				strServiceMerchandise = "是";
			}
			else if(checkBoxServiceMerchandise.CheckState == CheckState.Indeterminate)
			{
				// Service merchandise also turns indeterminate into "", which the loop checks as
				// well.
				strServiceMerchandise = "";
			}
			string strMemo = richTextBoxMemo.Text.Trim();
			string strPictureURL = textBoxPictureURL.Text.Trim();
			// Removes the length of the picture root from the start of the path, so the stored
			// path is without the root.
			if(strPictureURL.StartsWith(ClassStaticData.SystemParameter.MerchandisePicturePathRoot))
			{
				// Example: with a root of "pics\" and box text "pics\a.jpg", "a.jpg" is stored.
				// Text that does not start with the root is stored as typed.
				strPictureURL = strPictureURL.Remove(0, ClassStaticData.SystemParameter.MerchandisePicturePathRoot.Length);
			}
			// These are filled by ref for each product and then overwritten field by field with
			// the form values before being sent back.
			string strOldCategoryCode = "", OldBarCode = "", OldStorageCode = "", OldLocation = "";
			string OldSize = "", OldColor = "", OldSpecification = "", OldModel = "", OldVendor = "", OldBand = "", OldAlertState = "", OldAlertAmount = "", OldREFCost = "", OldRetailPrice = "", OldMinPrice = "", OldIntegralState = "";
			string OldIntegralPrice = "", OldIntegralRate = "-1", OldUnit = "", OldManageSN = "", OldAidCode = "", OldPictureURL = "", OldMemo = "", OldNotSale = "", OldWeight = "", OldServiceMerchandise = "";
            string OldDeadlineAlert = "";
			// Each product's stored values are read again here, and the form's values are laid
			// over them one field at a time.
			for(int i = 0, j = MerchandiseNameList.Count; i < j; i++)
			{
				// The name and code at the same index identify one product. They are passed to the
				// update as both the old and the new name and code, so this form never renames a
				// product or changes its code.
				strMerchandiseName = MerchandiseNameList[i].ToString();
				string strMerchandiseCode = MerchandiseCodeList[i].ToString();
				GetMerchandiseInfoDetail(strMerchandiseName, strMerchandiseCode, ref strOldCategoryCode, ref OldUnit, ref OldSize, ref OldColor, ref OldSpecification, ref OldModel, ref OldVendor, ref OldBand, ref OldAlertState, ref OldAlertAmount, ref OldREFCost, ref OldRetailPrice, ref OldMinPrice, ref OldIntegralState, ref OldIntegralPrice, ref OldIntegralRate, ref OldBarCode, ref OldStorageCode, ref OldAidCode, ref OldManageSN, ref OldWeight, ref OldLocation, ref OldServiceMerchandise, ref OldMemo, ref OldPictureURL, ref OldNotSale, ref OldDeadlineAlert);
				// The text "- 保留原值 -" in a combo box means keep that product's value.
				if(strUnit != "- 保留原值 -")
				{
					OldUnit = strUnit;
				}
				if(strSize != "- 保留原值 -")
				{
					OldSize = strSize;
				}
				if(strColor != "- 保留原值 -")
				{
					OldColor = strColor;
				}
				if(strSpecification != "- 保留原值 -")
				{
					OldSpecification = strSpecification;
				}
				if(strModel != "- 保留原值 -")
				{
					OldModel = strModel;
				}
				if(strVendor != "- 保留原值 -")
				{
					OldVendor = strVendor;
				}
				if(strBand != "- 保留原值 -")
				{
					OldBand = strBand;
				}
				// Only a check box that is not indeterminate overwrites the stored state.
				if(checkBoxEnableStorageAlert.CheckState != CheckState.Indeterminate)
				{
					OldAlertState = strAlertState;
				}
				// The stored amount is the base value. A form value of -1 leaves it in place. For
				// example, a stored 5 with an empty box saves 5, and a typed 8 saves 8.
				decimal NewAlertAmount = ClassLibraryCommon.ClassData.ToDecimal(OldAlertAmount);
				if(decAlertAmount != -1)
				{
					NewAlertAmount = decAlertAmount;
				}
				// The cost follows the same rule. Without cost permission, decREFCost is
				// protectedREFCost from the load, so a shared hidden cost is written back, and -1
				// keeps each product's stored cost.
				decimal NewREFCost = ClassLibraryCommon.ClassData.ToDecimal(OldREFCost);
				if(decREFCost != -1)
				{
					NewREFCost = decREFCost;
				}
				decimal NewRetailPrice = ClassLibraryCommon.ClassData.ToDecimal(OldRetailPrice);
				if(decRetailPrice != -1)
				{
					NewRetailPrice = decRetailPrice;
				}
				decimal NewMinPrice = ClassLibraryCommon.ClassData.ToDecimal(OldMinPrice);
				if(decMinPrice != -1)
				{
					NewMinPrice = decMinPrice;
				}
				if(strIntegralState != "")
				{
					OldIntegralState = strIntegralState;
				}
				// Example: a product whose stored integral price is -1 keeps -1 when the box is
				// empty, so its "not set" state, which GetMultiMerchandiseInfo leaves out of the
				// box, survives the save.
				decimal NewIntegralPrice = ClassLibraryCommon.ClassData.ToDecimal(OldIntegralPrice);
				if(decIntegralPrice != -1)
				{
					NewIntegralPrice = decIntegralPrice;
				}
				decimal NewIntegralRate = ClassLibraryCommon.ClassData.ToDecimal(OldIntegralRate);
				if(decIntegralRate != -1)
				{
					NewIntegralRate = decIntegralRate;
				}
				// Serial-number management and weight apply the "是"/"否" from the form only when
				// their boxes have a definite state.
				if(checkBoxManageSN.CheckState != CheckState.Indeterminate)
				{
					OldManageSN = strManageSN;
				}
				if(checkBoxWeight.CheckState != CheckState.Indeterminate)
				{
					OldWeight = strWeight;
				}
				// The extra empty-string test matches the "" produced for the indeterminate state
				// above.
				if(checkBoxServiceMerchandise.CheckState != CheckState.Indeterminate && strServiceMerchandise != "")
				{
					OldServiceMerchandise = strServiceMerchandise;
				}
				// An empty memo or picture path leaves each product's value as it is, so these
				// fields cannot be cleared from this form.
				if(strMemo != "")
				{
					OldMemo = strMemo;
				}
				if(strPictureURL != "")
				{
					OldPictureURL = strPictureURL;
				}
				// Not-sale writes its text values, "暂不销售" when checked and "正在销售" when unchecked,
				// and keeps the stored text when the box is indeterminate.
				if(checkBoxNotSale.CheckState != CheckState.Indeterminate)
				{
					if(checkBoxNotSale.Checked)
					{
						OldNotSale = "暂不销售";
					}
					else
					{
						OldNotSale = "正在销售";
					}
				}
                // The deadline alert writes "是" or "否" and is skipped when indeterminate.
                if (checkBoxEnableDeadlineAlert.CheckState != CheckState.Indeterminate)
                {
                    if (checkBoxEnableDeadlineAlert.Checked)
                    {
                        OldDeadlineAlert = "是";
                    }
                    else
                    {
                        OldDeadlineAlert = "否";
                    }
                }

				//助记码不需要用户输入，每次保存均重新生成
				OldAidCode = generateAidCode(strMerchandiseCode, strMerchandiseName, OldSpecification, OldModel, OldSize, OldColor, OldBand, OldVendor);
				// The aid code is built after every overlay, from the merged specification, model,
				// size, colour, band and vendor, so it matches the values being saved rather than
				// the ones read.
				OldAidCode = OldAidCode.Trim();
				// A failed update clears result but does not stop the loop. Products already
				// written stay changed, and ErrorMessage holds what the update calls left in it.
				if(!ClassStaticData.MerchandiseInfo.MerchandiseListUpdate(strMerchandiseName, strMerchandiseName, strMerchandiseCode, strMerchandiseCode, currentCategoryCode, strOldCategoryCode, OldUnit, OldSize, OldColor, OldSpecification, OldModel, OldVendor, OldBand, Apart, OldAlertState, NewAlertAmount, NewREFCost, NewRetailPrice, NewMinPrice, OldIntegralState, NewIntegralPrice, NewIntegralRate, OldBarCode, OldStorageCode, OldAidCode, OldManageSN, OldWeight, OldLocation, OldServiceMerchandise, OldMemo, OldPictureURL, OldNotSale, OldDeadlineAlert, ref ErrorMessage))
				{
					// The failure is recorded, and the loop goes on with the next product.
					result = false;
				}
			}
			// This is true only if every product's update returned true.
			return result;
		}//UpdateMultiMerchandiseInfo();


		/// <summary>
		/// "Save and new" is enabled only when adding a new product, meaning no name or code is
		/// being edited, not in multi-row edit, and with a parent window. "Save and quit" is
		/// enabled on any change.
		/// </summary>
		private void textBoxFullName_TextChanged(object sender, System.EventArgs e)
		{
			// "多行修改" marks multi-row edit. Outside it, "Save and new" needs both the operating
			// name and code to be empty and a parent window to exist.
			if(OperatingMerchandiseName == "" && OperatingMerchandiseCode == "" && Function != "多行修改" && ParentWindow != null)
			{
				buttonSaveNew.Enabled = true;
			}
			buttonSaveQuit.Enabled = true;
		}

		/// <summary>
		/// The change handlers below repeat the same rule, so any edit enables "Save and quit" and,
		/// when adding a new product, also "Save and new".
		/// </summary>
		private void comboBoxCategory_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(OperatingMerchandiseName == "" && OperatingMerchandiseCode == "" && Function != "多行修改" && ParentWindow != null)
			{
				buttonSaveNew.Enabled = true;
			}
			buttonSaveQuit.Enabled = true;
		}

		private void comboBoxUnit_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(OperatingMerchandiseName == "" && OperatingMerchandiseCode == "" && Function != "多行修改" && ParentWindow != null)
			{
				buttonSaveNew.Enabled = true;
			}
			buttonSaveQuit.Enabled = true;
		}

		private void textBoxREFCost_TextChanged(object sender, System.EventArgs e)
		{
			if(OperatingMerchandiseName == "" && OperatingMerchandiseCode == "" && Function != "多行修改" && ParentWindow != null)
			{
				buttonSaveNew.Enabled = true;
			}
			buttonSaveQuit.Enabled = true;
		}

		private void textBoxRetailPrice_TextChanged(object sender, System.EventArgs e)
		{
			if(OperatingMerchandiseName == "" && OperatingMerchandiseCode == "" && Function != "多行修改" && ParentWindow != null)
			{
				buttonSaveNew.Enabled = true;
			}
			buttonSaveQuit.Enabled = true;
		}

		private void textBoxBarCode_TextChanged(object sender, System.EventArgs e)
		{
			if(OperatingMerchandiseName == "" && OperatingMerchandiseCode == ""  && Function != "多行修改" && ParentWindow != null)
			{
				buttonSaveNew.Enabled = true;
			}
			buttonSaveQuit.Enabled = true;
		}

		private void textBoxStorageCode_TextChanged(object sender, System.EventArgs e)
		{
			if(OperatingMerchandiseName == "" && OperatingMerchandiseCode == ""  && Function != "多行修改" && ParentWindow != null)
			{
				buttonSaveNew.Enabled = true;
			}
			buttonSaveQuit.Enabled = true;
		}

		private void textBoxMinPrice_TextChanged(object sender, System.EventArgs e)
		{
			if(OperatingMerchandiseName == "" && OperatingMerchandiseCode == ""  && Function != "多行修改" && ParentWindow != null)
			{
				buttonSaveNew.Enabled = true;
			}
			buttonSaveQuit.Enabled = true;
		}

		private void textBoxAidCode_TextChanged(object sender, System.EventArgs e)
		{
			if(OperatingMerchandiseName == "" && OperatingMerchandiseCode == ""  && Function != "多行修改" && ParentWindow != null)
			{
				buttonSaveNew.Enabled = true;
			}
			buttonSaveQuit.Enabled = true;
		}

		private void richTextBoxMemo_TextChanged(object sender, System.EventArgs e)
		{
			if(OperatingMerchandiseName == "" && OperatingMerchandiseCode == ""  && Function != "多行修改" && ParentWindow != null)
			{
				buttonSaveNew.Enabled = true;
			}
			buttonSaveQuit.Enabled = true;
		}

		private void checkBoxKeepInfo_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void comboBoxCategory_TextChanged(object sender, System.EventArgs e)
		{
			if(OperatingMerchandiseName == "" && OperatingMerchandiseCode == "" && Function != "多行修改" && ParentWindow != null)
			{
				buttonSaveNew.Enabled = true;
			}
			buttonSaveQuit.Enabled = true;
		}

		private void comboBoxUnit_TextChanged(object sender, System.EventArgs e)
		{
			if(OperatingMerchandiseName == "" && OperatingMerchandiseCode == "" && Function != "多行修改" && ParentWindow != null)
			{
				buttonSaveNew.Enabled = true;
			}
			buttonSaveQuit.Enabled = true;
		}

		private void checkBoxIntegralState_CheckedChanged(object sender, System.EventArgs e)
		{
			if(OperatingMerchandiseName == "" && OperatingMerchandiseCode == "" && Function != "多行修改" && ParentWindow != null)
			{
				buttonSaveNew.Enabled = true;
			}
			buttonSaveQuit.Enabled = true;
		}

		/// <summary>
		/// Entering a box selects its whole text, so typing replaces the current value instead of
		/// adding to it.
		/// </summary>
		private void textBoxREFCost_Enter(object sender, System.EventArgs e)
		{
			textBoxREFCost.SelectAll();
		}

		private void textBoxRetailPrice_Enter(object sender, System.EventArgs e)
		{
			textBoxRetailPrice.SelectAll();
		}

		private void textBoxMinPrice_Enter(object sender, System.EventArgs e)
		{
			textBoxMinPrice.SelectAll();
		}

		private void textBoxBarCode_Enter(object sender, System.EventArgs e)
		{
			textBoxBarCode.SelectAll();
		}

		private void textBoxStorageCode_Enter(object sender, System.EventArgs e)
		{
			textBoxStorageCode.SelectAll();
		}

		private void textBoxAidCode_Enter(object sender, System.EventArgs e)
		{
			textBoxAidCode.SelectAll();
		}

		private void richTextBoxMemo_Enter(object sender, System.EventArgs e)
		{
			richTextBoxMemo.SelectAll();
		}

		/// <summary>
		/// Returns the unit text as shown, trimmed; it is not checked against the unit list.
		/// </summary>
		public string GetMerchandiseUnit()
		{
			return comboBoxUnit.Text.Trim();
		}

		/// <summary>
		/// Both code-list buttons open the same modal dialog over ClassStaticData.MerchandiseInfo,
		/// and nothing is read back from it here.
		/// </summary>
		private void buttonCodeList_Click(object sender, System.EventArgs e)
		{
			FormMerchandiseCodeList formMerchandiseCodeList = new FormMerchandiseCodeList(ClassStaticData.MerchandiseInfo);
			formMerchandiseCodeList.ShowDialog(this);
		}

		private void buttonCodeList1_Click(object sender, System.EventArgs e)
		{
			FormMerchandiseCodeList formMerchandiseCodeList = new FormMerchandiseCodeList(ClassStaticData.MerchandiseInfo);
			formMerchandiseCodeList.ShowDialog(this);
		}

		private void buttonFindMerchandise_Click(object sender, System.EventArgs e)
		{
			// The trimmed name is the dialog's query text, while the chosen code and name below
			// are passed untrimmed.
			string queryOriginalText = textBoxMerchandiseName.Text.Trim();
			FormMerchandiseInfo formMerchandiseInfo = new FormMerchandiseInfo("InputMerchandiseInfo", queryOriginalText);
			formMerchandiseInfo.StartPosition = FormStartPosition.CenterParent;
            // The current code and name are handed over before the dialog opens, so the lookup can
            // start from them.
            ClassStaticData.MerchandiseInfo.ChoosedMerchandiseCode = textBoxMerchandiseCode.Text;
            ClassStaticData.MerchandiseInfo.ChoosedMerchandiseName = textBoxMerchandiseName.Text;
			formMerchandiseInfo.ShowDialog(this);
			// The parent's list is reloaded afterwards because the lookup dialog may have changed
			// products.
			if(ParentWindow != null)
			{
				ParentWindow.RefreshMerchandiseList(currentCategoryCode);
			}
		}

		private void radioButtonPriceIntegral_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Only Checked enables the amount box. Unchecked and Indeterminate disable it, so a mixed
		/// alert state loaded in multi-row edit leaves the amount box disabled.
		/// </summary>
		private void checkBoxEnableStorageAlert_CheckStateChanged(object sender, System.EventArgs e)
		{
			if(checkBoxEnableStorageAlert.CheckState == CheckState.Checked)
			{
				textBoxAlertAmount.Enabled = true;
			}
			else
			{
				textBoxAlertAmount.Enabled = false;
			}
			// This reuses the change handler so that toggling the alert also enables saving.
			comboBoxUnit_TextChanged(sender, e);
		}

        /// <summary>
        /// The deadline alert only enables saving; no other control depends on it here.
        /// </summary>
        private void checkBoxEnableDeadlineAlert_CheckStateChanged(object sender, System.EventArgs e)
        {
            comboBoxUnit_TextChanged(sender, e);
        }

		private void checkBoxManageSN_CheckedChanged(object sender, System.EventArgs e)
		{
			comboBoxUnit_TextChanged(sender, e);
		}

		/// <summary>
		/// Each "manage" button runs the same steps: open the list dialog with the current text,
		/// wait for it to close, reload the list with tipMode, then select the item chosen in the
		/// dialog.
		/// </summary>
		private void buttonManageUnit_Click(object sender, System.EventArgs e)
		{
			FormMerchandiseUnitInfo formMerchandiseUnitInfo = new FormMerchandiseUnitInfo(comboBoxUnit.Text.Trim());
			formMerchandiseUnitInfo.MinimizeBox = false;
			formMerchandiseUnitInfo.WindowState = FormWindowState.Normal;
			formMerchandiseUnitInfo.StartPosition = FormStartPosition.CenterScreen;
			formMerchandiseUnitInfo.ShowDialog(this);
			// The list is reloaded before selecting, so a unit added in the dialog is found. If it
			// is still missing, SetComboBox inserts it at the top.
			LoadMerchandiseUnitList(this.tipMode);
			// The dialog's choice is applied only when it reports that a new item was chosen;
			// otherwise the reloaded list keeps whatever selection it ends up with.
			if(formMerchandiseUnitInfo.isChoosedNew)
			{
				SetComboBox(comboBoxUnit, true, formMerchandiseUnitInfo.ChoosedUnitName);
			}
		}

		/// <summary>
		/// Sizes use the same dialog, reload and select steps as units.
		/// </summary>
		private void buttonManageSize_Click(object sender, System.EventArgs e)
		{
			FormMerchandiseSizeInfo formMerchandiseSizeInfo = new FormMerchandiseSizeInfo(comboBoxSize.Text.Trim());
			formMerchandiseSizeInfo.MinimizeBox = false;
			formMerchandiseSizeInfo.WindowState = FormWindowState.Normal;
			formMerchandiseSizeInfo.StartPosition = FormStartPosition.CenterScreen;
			formMerchandiseSizeInfo.ShowDialog(this);
			LoadMerchandiseSizeList(this.tipMode);
			if(formMerchandiseSizeInfo.isChoosedNew)
			{
				SetComboBox(comboBoxSize, true, formMerchandiseSizeInfo.ChoosedSizeName);
			}
		}

		private void buttonManageColor_Click(object sender, System.EventArgs e)
		{
			FormMerchandiseColorInfo formMerchandiseColorInfo = new FormMerchandiseColorInfo(comboBoxColor.Text.Trim());
			formMerchandiseColorInfo.MinimizeBox = false;
			formMerchandiseColorInfo.WindowState = FormWindowState.Normal;
			formMerchandiseColorInfo.StartPosition = FormStartPosition.CenterScreen;
			formMerchandiseColorInfo.ShowDialog(this);
			LoadMerchandiseColorList(this.tipMode);
			if(formMerchandiseColorInfo.isChoosedNew)
			{
				SetComboBox(comboBoxColor, true, formMerchandiseColorInfo.ChoosedColorName);
			}
		}

		private void buttonManageSpecification_Click(object sender, System.EventArgs e)
		{
			FormMerchandiseSpecificationInfo formMerchandiseSpecificationInfo = new FormMerchandiseSpecificationInfo(comboBoxSpecification.Text.Trim());
			formMerchandiseSpecificationInfo.MinimizeBox = false;
			formMerchandiseSpecificationInfo.WindowState = FormWindowState.Normal;
			formMerchandiseSpecificationInfo.StartPosition = FormStartPosition.CenterScreen;
			formMerchandiseSpecificationInfo.ShowDialog(this);
			LoadMerchandiseSpecificationList(this.tipMode);
			if(formMerchandiseSpecificationInfo.isChoosedNew)
			{
				SetComboBox(comboBoxSpecification, true, formMerchandiseSpecificationInfo.ChoosedSpecificationName);
			}
		}

		private void buttonManageModel_Click(object sender, System.EventArgs e)
		{
			FormMerchandiseModelInfo formMerchandiseModelInfo = new FormMerchandiseModelInfo(comboBoxModel.Text.Trim());
			formMerchandiseModelInfo.MinimizeBox = false;
			formMerchandiseModelInfo.WindowState = FormWindowState.Normal;
			formMerchandiseModelInfo.StartPosition = FormStartPosition.CenterScreen;
			formMerchandiseModelInfo.ShowDialog(this);
			LoadMerchandiseModelList(this.tipMode);
			if(formMerchandiseModelInfo.isChoosedNew)
			{
				SetComboBox(comboBoxModel, true, formMerchandiseModelInfo.ChoosedModelName);
			}
		}

		private void buttonManageVendor_Click(object sender, System.EventArgs e)
		{
			FormMerchandiseVendorInfo formMerchandiseVendorInfo = new FormMerchandiseVendorInfo(comboBoxVendor.Text.Trim());
			formMerchandiseVendorInfo.MinimizeBox = false;
			formMerchandiseVendorInfo.WindowState = FormWindowState.Normal;
			formMerchandiseVendorInfo.StartPosition = FormStartPosition.CenterScreen;
			formMerchandiseVendorInfo.ShowDialog(this);
			LoadMerchandiseVendorList(this.tipMode);
			if(formMerchandiseVendorInfo.isChoosedNew)
			{
				SetComboBox(comboBoxVendor, true, formMerchandiseVendorInfo.ChoosedVendorName);
			}
		}

		private void buttonManageBand_Click(object sender, System.EventArgs e)
		{
			FormMerchandiseBandInfo formMerchandiseBandInfo = new FormMerchandiseBandInfo(comboBoxBand.Text.Trim());
			formMerchandiseBandInfo.MinimizeBox = false;
			formMerchandiseBandInfo.WindowState = FormWindowState.Normal;
			formMerchandiseBandInfo.StartPosition = FormStartPosition.CenterScreen;
			formMerchandiseBandInfo.ShowDialog(this);
			LoadMerchandiseBandList(this.tipMode);
			if(formMerchandiseBandInfo.isChoosedNew)
			{
				SetComboBox(comboBoxBand, true, formMerchandiseBandInfo.ChoosedBandName);
			}
		}

		/// <summary>
		/// The product code follows the same save-enablement rule as the other change handlers.
		/// </summary>
		private void textBoxMerchandiseCode_TextChanged(object sender, System.EventArgs e)
		{
			if(OperatingMerchandiseName == "" && OperatingMerchandiseCode == ""  && Function != "多行修改" && ParentWindow != null)
			{
				buttonSaveNew.Enabled = true;
			}
			buttonSaveQuit.Enabled = true;
			buttonSaveQuit.Enabled = true;
		}

		private void radioButtonIntegral_CheckedChanged(object sender, System.EventArgs e)
		{
			if(radioButtonIntegral.Checked)
			{
                // The integral price and rate boxes are enabled only when the member function
                // parameter is "开启". Otherwise they stay as they were even when integral is
                // chosen.
                if (ClassStaticData.SystemParameter.MemberFunctionState.Equals("开启"))
				{
					textBoxIntegralPrice.Enabled = true;
					textBoxIntegralRate.Enabled = true;
				}
			}
			else
			{
				// Choosing no integral always disables both boxes, whatever the member setting.
				textBoxIntegralPrice.Enabled = false;
				textBoxIntegralRate.Enabled = false;
			}
			// The shared change handler runs after both branches, so switching between integral
			// and no integral also enables saving.
			comboBoxUnit_TextChanged(sender, e);
		}
	}
}
