/*
 * Fills a WinForms dialog for adding or editing merchandise records from the shared static
 * merchandise data set. The constructor only stores its arguments. The Load handler enables or
 * disables controls from system parameters and staff permissions. The first Activated event does
 * the real setup: it fills the seven attribute combo boxes, sets up the weight-sell controls, then
 * picks one of four state setters by the Function string. The modify path finds the record by name
 * and code through GetMerchandiseInfoDetail and hands the column strings to the small Set*
 * helpers, which write them into the controls.
 */
using System;
using System.Windows.Forms;

namespace ClassLibraryMerchandiseInfo
{
    public partial class FormInputMerchandiseInfo : Form
    {
        /// <summary>
        /// Guards the one-time setup in FormInputMerchandiseInfo_Activated, because Activated fires
        /// every time the form regains focus.
        /// </summary>
        bool FirstActive = true;

        public string ReturnBarCode = "";
        public string ReturnMerchandiseName = "";

        string Function = "";
        string OperatingMerchandiseName = "";
        string OperatingMerchandiseCode = "";

        string currentCategoryCode = "";
        string currentCategoryFullName = "";

        System.Collections.ArrayList AddedCategory = new System.Collections.ArrayList();
        /// <summary>
        /// Starts as "否" but is always replaced by the constructor's apart argument.
        /// </summary>
        string Apart = "否";

        string OldMerchandiseName = "";
        string OldMerchandiseCode = "";
        string OldUnit = "";
        string OldSize = "";
        string OldColor = "";
        string OldSpecification = "";
        string OldModel = "";
        string OldVendor = "";
        string OldBand = "";
        string OldAlert = "";
        string OldIntegralState = "";
        decimal OldIntegralRate = 0.0M;
        string OldBarCode = "";
        string OldStorageCode = "";
        string OldAidCode = "";
        string OldManageSN = "";
        string OldWeightSellMerchandise = "";
        string OldServiceMerchandise = "";
        string OldPLU = "";
        string OldMemo = "";
        string OldPicURL = "";
        String OldSaleSate = "";
        string OldDeadlineAlert = "";
        

        /// <summary>
        /// Stores the caller's context without touching any data. The name text box gets
        /// MerchandiseName at once, and the category is only shown later in Load. tipMode is
        /// switched to 3 here for "多行修改" because the attribute lists are filled in Activated before
        /// SetMultiModifyState runs, so this is the value FillComboBox receives. The field
        /// initializer that sets tipMode to 2 runs before this constructor body.
        /// </summary>
        public FormInputMerchandiseInfo(FormMerchandiseInfo parentWindow,string Func, System.Collections.ArrayList merchandiseNameList, System.Collections.ArrayList merchandiseCodeList,string categoryCode,string categoryFullName,string MerchandiseName,string merchandiseCode,string apart,bool modifyPermission)
        {
            InitializeComponent();

            this.ParentWindow = parentWindow;
            this.Function = Func;
            this.MerchandiseNameList = merchandiseNameList;
            this.MerchandiseCodeList = merchandiseCodeList;
            this.OperatingMerchandiseName = MerchandiseName;
            this.textBoxMerchandiseName.Text = MerchandiseName;
            this.OperatingMerchandiseCode = merchandiseCode;

            this.currentCategoryCode = categoryCode;
            this.currentCategoryFullName = categoryFullName;

            this.Apart = apart;

            this.currentStaffModifyPermission = modifyPermission;

            if (this.Function == "多行修改")
            {
                tipMode = 3;
            }
        }

        /// <summary>
        /// Passed to every FillComboBox call: 2 by default, 3 when Function is "多行修改".
        /// </summary>
        private int tipMode = 2;

        //输入信息画面加载的事件处理过程。
        private void FormInputMerchandiseInfo_Load(object sender, EventArgs e)
        {
            // Lets the form receive key events before the focused control does.
            this.KeyPreview = true;

            // When MemberFunctionState is "关闭", all four integral controls are disabled. The else
            // branch re-enables only the two radio buttons and leaves the two text boxes in their
            // designer state.
            if (ClassLibraryData.ClassStaticData.SystemParameter.MemberFunctionState == "关闭")
            {
                radioButtonIntegral.Enabled = false;
                radioButtonNoIntegral.Enabled = false;
                textBoxIntegralPrice.Enabled = false;
                textBoxIntegralRate.Enabled = false;
            }
            else
            {
                radioButtonIntegral.Enabled = true;
                radioButtonNoIntegral.Enabled = true;
            }

            buttonFindMerchandise.Enabled = false;

            textBoxCategoryFullName.Text = currentCategoryFullName;

            // The cast to Object makes this a plain reference comparison. Without a parent window,
            // the service and keep-info check boxes are forced off and locked.
            if ((Object)ParentWindow == null)
            {
                checkBoxServiceMerchandise.Checked = false;
                checkBoxServiceMerchandise.Enabled = false;

                checkBoxKeepInfo.Checked = false;
                checkBoxKeepInfo.Enabled = false;
            }
            SetToolTips();

            // Without view-cost permission, the cost box shows a placeholder text and is disabled.
            // SetPriceInfo later leaves this text in place and keeps the real value aside.
            if (!ClassLibraryData.ClassStaticData.currentStaffViewCostPermission)
            {
                textBoxREFCost.Text = "受保护数据";
                textBoxREFCost.Enabled = false;
            }

            pictureBoxMerchandise.SizeMode = PictureBoxSizeMode.Zoom;
        }

        //窗口激活。
        private void FormInputMerchandiseInfo_Activated(object sender, EventArgs e)
        {
            if (FirstActive)
            {
                FirstActive = false;

                // Repaints the form before the wait message appears, so the dialog is drawn while
                // the lists load.
                this.Refresh();

                ClassLibraryCommon.ClassWaitMessage ClassWaitMessage = new ClassLibraryCommon.ClassWaitMessage("正在装载数据，请稍候......");
                ClassWaitMessage.Show();

                // The lists must be filled before the state setters run, because SetNewState
                // selects index 0 and SetProperties assigns combo text.
                LoadMerchandiseAutoEditList();
                SetTipMessage();

                ClassWaitMessage.Hide();

                // Runs before the state setters, so in modify mode SetWeightSellInfo can overwrite
                // the unchecked default it sets.
                SetWeightSellState();

                // Both "修改" and "管理修改" use the same modify setup. Any Function value not matched
                // here, including "新增", falls through to SetNewState.
                if (Function == "修改" || Function=="管理修改")
                {
                    SetModifyState();
                }
                else if (Function == "多行修改")
                {
                    SetMultiModifyState();
                }
                else if (Function == "新增类似")
                {
                    SetNewSameState();
                }
                else
                {
                    SetNewState();
                }
                // Set after the state setter, so buttonSaveNew always ends up disabled whatever
                // the state setter did.
                buttonSaveNew.Enabled = false;
               
                // buttonSaveQuit is enabled only when both conditions hold: a plain "新增" and the
                // category full name "临时新增商品".
                if (currentCategoryFullName == "临时新增商品" && Function.Equals("新增"))
                {
                    buttonSaveQuit.Enabled = true;
                }
                else
                {
                    buttonSaveQuit.Enabled = false;
                }

                // When pictures are turned off, the picture controls are locked and the
                // placeholder image is shown only if its file exists.
                if (!ClassLibraryData.ClassStaticData.SystemParameter.isShowMerchandisePicture)
                {
                    textBoxPictureURL.Enabled = false;
                    buttonSelectPicture.Enabled = false;
                    if (System.IO.File.Exists(ClassLibraryData.ClassStaticData.SystemParameter.MerchandiseNotPictureURL))
                    {
                        pictureBoxMerchandise.Image = System.Drawing.Image.FromFile(ClassLibraryData.ClassStaticData.SystemParameter.MerchandiseNotPictureURL);
                    }
                }
            }
        }

        //设置称重销售状态
        private void SetWeightSellState()
        {
            // An empty WeightSell parameter is handled like a disabled feature: the weight check
            // box, the PLU box and both PLU buttons are disabled.
            if (ClassLibraryData.ClassStaticData.SystemParameter.WeightSell.Length > 0)
            {
                // When the first field is "开启", the parameter must have at least five
                // comma-separated fields, and the fourth and fifth must parse as integers;
                // otherwise the indexing or int.Parse below throws.
                string[] WeightSellState = ClassLibraryData.ClassStaticData.SystemParameter.WeightSell.Split(',');
                if (WeightSellState[0] == "开启")
                {
                    // The second field only picks the label text. Both branches use the same blue
                    // color.
                    if (WeightSellState[1] == "自动")
                    {
                        labelWeightSell.Text = "系统已经开启称重销售功能，并且将为您自动生成称重商品编号（PLU）。";
                        labelWeightSell.ForeColor = System.Drawing.Color.Blue;
                    }
                    else
                    {
                        labelWeightSell.Text = "系统已经开启称重销售功能，如果此商品为称重商品，请您指定称重商品编号（PLU）。";
                        labelWeightSell.ForeColor = System.Drawing.Color.Blue;
                    }

                    // The required PLU length is the inclusive span between the fourth and fifth
                    // fields. For example, fields "3" and "7" give (7 - 3) + 1 = 5 digits.
                    int x=(int.Parse(WeightSellState[4]) - int.Parse(WeightSellState[3])) +1;
                    labelPLULength.Text = "（称重商品编号必须为 "+x.ToString()+" 位数字）";
                    labelPLULength.Show();
                    checkBoxWeight.Enabled = true;
                    checkBoxWeight.Checked = false;

                    // Even with the feature on, the PLU text box and buttons start disabled, with
                    // checkBoxWeight unchecked.
                    buttonAutoPLU.Enabled = false;
                    textBoxPLU.Enabled = false;
                    buttonPLUValid.Enabled = false;
                }
                else
                {
                    checkBoxWeight.Enabled = false;
                    textBoxPLU.Enabled = false;

                    labelPLULength.Hide();
                    buttonAutoPLU.Enabled = false;
                    buttonPLUValid.Enabled = false;
                }
            }
            else
            {
                checkBoxWeight.Enabled = false;
                textBoxPLU.Enabled = false;
              
                labelPLULength.Hide();
                buttonAutoPLU.Enabled = false;
                buttonPLUValid.Enabled = false;
            }
        }

        //设置“修改”状态
        private void SetModifyState()
        {
            this.Text = "修改商品基本信息";
            // Fills the controls from the stored record first, so GetOldMerchandiseInfo runs after
            // they hold the record's values.
            GetMerchandiseInfo();
            GetOldMerchandiseInfo();
            checkBoxKeepInfo.Enabled = false;
            // When MerchandiseAutoCode is on, focus goes to the name, since the code is not typed
            // by hand; otherwise focus goes to the code.
            if (ClassLibraryData.ClassStaticData.SystemParameter.MerchandiseAutoCode)
            {
                textBoxMerchandiseName.SelectAll();
                textBoxMerchandiseName.Focus();
            }
            else
            {
                textBoxMerchandiseCode.SelectAll();
                textBoxMerchandiseCode.Focus();
            }

            // This check runs only when ChainStoreCategory is not "总店". If the matching row's
            // category starts with "P", the base, attribute and memo groups are all disabled.
            if (!ClassLibraryData.ClassStaticData.SystemParameter.ChainStoreCategory.Equals("总店"))
            {
                // Single quotes are doubled because DataTable.Select parses the filter as an
                // expression. For example, a name O'K becomes 'O''K' inside the filter instead of
                // ending the literal early.
                System.Data.DataRow[] DRS = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Select("商品编号='" + OldMerchandiseCode.Replace("'", "''") + "' and 商品名称='" + OldMerchandiseName.Replace("'", "''") + "'");
                // The Length check only confirms that a row matched. The first row's category must
                // be non-empty for Substring(0, 1) to succeed.
                if (DRS.Length > 0 && DRS[0]["商品类别"].ToString().Substring(0, 1).Equals("P"))
                {
                    groupBoxBase.Enabled = false;
                    panelAttribute.Enabled = false;
                    groupBoxMemo.Enabled = false;
                }
            }
        }

        //设置“多记录修改”状态
        private void SetMultiModifyState()
        {
            // Set again here, but the lists were already filled using the value the constructor
            // set.
            tipMode = 3;
            // The title shows how many items are being edited, taken from
            // MerchandiseNameList.Count.
            this.Text = "修改商品基本信息 - " + MerchandiseNameList.Count.ToString() + "种商品";
            GetMultiMerchandiseInfo();
            GetOldMerchandiseInfo();

            // In multi-row mode the identifying fields are locked: code, name, barcode, storage
            // code and aid code. The code-list buttons and all weight/PLU controls are locked too,
            // so only shared fields can change.
            textBoxMerchandiseCode.Enabled = false;
            textBoxMerchandiseName.Enabled = false;
            textBoxMerchandiseName.Enabled = false;
            textBoxBarCode.Enabled = false;
            textBoxStorageCode.Enabled = false;
            textBoxAidCode.Enabled = false;
            checkBoxKeepInfo.Enabled = false;
            buttonCodeList.Enabled = false;
            buttonCodeList1.Enabled = false;

            checkBoxWeight.Enabled = false;
            textBoxPLU.Enabled = false;
            buttonAutoPLU.Enabled = false;
            buttonPLUValid.Enabled = false;
            //判断操作员是否具有修改商品的参考进价的权限
            SetFocusToREFCostORRetailPrice();
        }

        /// <summary>
        /// Focus goes to the cost box only for staff who may view cost. Otherwise the cost box is
        /// disabled, and focus goes to the retail price box.
        /// </summary>
        private void SetFocusToREFCostORRetailPrice()
        {
            if (ClassLibraryData.ClassStaticData.currentStaffViewCostPermission)
            {
                textBoxREFCost.SelectAll();
                textBoxREFCost.Focus();
            }
            else
            {
                textBoxRetailPrice.SelectAll();
                textBoxRetailPrice.Focus();
            }
        }

        //设置“新增类似”状态
        private void SetNewSameState()
        {
            // Copies the source record into the controls. After that, a fresh code is generated
            // when MerchandiseAutoCode is on, replacing the copied code.
            GetMerchandiseInfoForCopy();
            checkBoxKeepInfo.Checked = true;
            if (ClassLibraryData.ClassStaticData.SystemParameter.MerchandiseAutoCode)
            {
                textBoxMerchandiseCode.Text = getNewMerchandiseCode();
            }

            GetOldMerchandiseInfo();

            // Clears the barcode and the operating name and code. The new record inherits the
            // copied attributes but starts without the source record's identity or barcode.
            textBoxBarCode.Text = "";
            this.OperatingMerchandiseName = "";
            this.OperatingMerchandiseCode = "";
            checkBoxKeepInfo.Checked = true;
            if (ClassLibraryData.ClassStaticData.SystemParameter.MerchandiseAutoCode)
            {
                textBoxMerchandiseName.SelectAll();
                textBoxMerchandiseName.Focus();
            }
            else
            {
                textBoxMerchandiseCode.SelectAll();
                textBoxMerchandiseCode.Focus();
            }
        }

        //设置“新增”状态
        private void SetNewState()
        {
            // In auto-code mode the code box is pre-filled, and focus goes to the name box further
            // down.
            if (ClassLibraryData.ClassStaticData.SystemParameter.MerchandiseAutoCode)
            {
                textBoxMerchandiseCode.Text = getNewMerchandiseCode();
            }

            // SelectedIndex 0 is set only for attribute lists that loaded at least one item.
            if (comboBoxUnit.Items.Count > 0) comboBoxUnit.SelectedIndex = 0;
            if (comboBoxSize.Items.Count > 0) comboBoxSize.SelectedIndex = 0;
            if (comboBoxColor.Items.Count > 0) comboBoxColor.SelectedIndex = 0;
            if (comboBoxSpecification.Items.Count > 0) comboBoxSpecification.SelectedIndex = 0;
            if (comboBoxModel.Items.Count > 0) comboBoxModel.SelectedIndex = 0;
            if (comboBoxVendor.Items.Count > 0) comboBoxVendor.SelectedIndex = 0;
            if (comboBoxBand.Items.Count > 0) comboBoxBand.SelectedIndex = 0;
            // Integral is checked by default for new records.
            radioButtonIntegral.Checked = true;

            // Runs after the defaults above are set, so it sees the preselected attribute values.
            GetOldMerchandiseInfo();
            if (ClassLibraryData.ClassStaticData.SystemParameter.MerchandiseAutoCode)
            {
                textBoxMerchandiseName.Focus();
            }
            else
            {
                textBoxMerchandiseCode.Focus();
            }
        }

        //设置工具提示
        private void SetToolTips()
        {
            toolTip.SetToolTip(buttonFindMerchandise, " Alt+L ");
            toolTip.SetToolTip(buttonCancelQuit, " Alt+Q ");
            toolTip.SetToolTip(buttonCodeList, "商品编码表");
            toolTip.SetToolTip(buttonCodeList1, "商品编码表");
            toolTip.SetToolTip(buttonManageBand, "选择或管理品牌");
            toolTip.SetToolTip(buttonManageColor, "选择或管理颜色");
            toolTip.SetToolTip(buttonManageModel, "选择或管理型号");
            toolTip.SetToolTip(buttonManageSize, "选择或管理尺码");
            toolTip.SetToolTip(buttonManageSpecification, "选择或管理规格");
            toolTip.SetToolTip(buttonManageUnit, "选择或管理单位");
            toolTip.SetToolTip(buttonManageVendor, "选择或管理供货商");
            toolTip.SetToolTip(buttonSaveNew, " Alt+A ");
            toolTip.SetToolTip(buttonSaveQuit, " Alt+S ");
            toolTip.SetToolTip(buttonPLUValid, " Alt+V ");
            toolTip.SetToolTip(buttonAutoPLU, " Alt+C ");
            // The aid-code tooltip explains that the code is built from the pinyin initials of the
            // code, the name and the attribute fields. It also says that when entering merchandise
            // elsewhere, the parts can be typed separated by spaces.
            toolTip.SetToolTip(textBoxAidCode, "助记码是根据“商品编号”，“商品名称”和“属性”标签里各项的拼音缩写\n自动生成的，在诸如进货、销售等功能里需要输入商品时，可以输入助记码的\n一部分，输入时各项字段请用空格分开。");
        }

        //获取新的商品编号
        private string getNewMerchandiseCode()
        {
            string newMerchandiseCode = "";
            string currentMonthMaxSequenceMerchandiseCode = "";
            // The ref argument works as an error channel here. A non-empty value after the call is
            // treated as failure text and shown to the user.
            newMerchandiseCode = ClassLibraryData.ClassStaticData.MerchandiseInfo.GetNewMerchandiseCode(ClassLibraryData.ClassStaticData.localHelpInfoConnectionString, ref currentMonthMaxSequenceMerchandiseCode);
            if (!currentMonthMaxSequenceMerchandiseCode.Equals(""))
            {
                // Even after the message, the returned code is still passed back and used by the
                // caller.
                ClassLibraryData.ClassStaticData.ShowMessage(this, "错误代码：0708151508。获取新商品的商品编号失败！" + currentMonthMaxSequenceMerchandiseCode, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return newMerchandiseCode;
        }

        //装载属性列表。
        private void LoadMerchandiseAutoEditList()
        {
            //装载商品计量单位列表。
            LoadMerchandiseUnitList(tipMode);
            //装载商品尺码列表。
            LoadMerchandiseSizeList(tipMode);
            //装载商品颜色列表。
            LoadMerchandiseColorList(tipMode);
            //装载商品规格列表。
            LoadMerchandiseSpecificationList(tipMode);
            //装载商品型号列表。
            LoadMerchandiseModelList(tipMode);
            //装载商品供货商列表。
            LoadMerchandiseVendorList(tipMode);
            //装载商品品牌列表。
            LoadMerchandiseBandList(tipMode);

        }

        //装载商品计量单位列表。
        private void LoadMerchandiseUnitList(int tipMode)
        {
            // Each list loader follows the same pattern: Load reports success and fills
            // strErrorReason on failure. Only on success is the combo box filled. On failure the
            // combo stays as it was, which is why SetNewState checks Items.Count before selecting
            // index 0.
            string strErrorReason = "";

            if (ClassLibraryData.ClassStaticData.MerchandiseUnit.Load(ref strErrorReason))
            {
                ClassLibraryData.ClassStaticData.MerchandiseUnit.FillComboBox(ref this.comboBoxUnit,tipMode);
            }
            else
            {
                // A fixed error code and description are added after whatever reason Load
                // reported, and the combined text is shown.
                strErrorReason = strErrorReason + "错误代码：0503111744。装载商品计量单位信息列表失败。\n";
                ClassLibraryData.ClassStaticData.ShowMessage(this, strErrorReason, "装载商品计量单位信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        //装载商品尺码列表。
        private void LoadMerchandiseSizeList(int tipMode)
        {
            string strErrorReason = "";

            // Same pattern as the unit list, applied to the size combo box.
            if (ClassLibraryData.ClassStaticData.MerchandiseSize.Load(ref strErrorReason))
            {
                ClassLibraryData.ClassStaticData.MerchandiseSize.FillComboBox(ref this.comboBoxSize, tipMode);
            }
            else
            {
                strErrorReason = strErrorReason + "错误代码：0708070910。装载商品尺码信息列表失败。\n";
                ClassLibraryData.ClassStaticData.ShowMessage(this, strErrorReason, "装载商品尺码信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        //装载商品颜色列表。
        private void LoadMerchandiseColorList(int tipMode)
        {
            string strErrorReason = "";

            // Same pattern as the unit list, applied to the color combo box.
            if (ClassLibraryData.ClassStaticData.MerchandiseColor.Load(ref strErrorReason))
            {
                ClassLibraryData.ClassStaticData.MerchandiseColor.FillComboBox(ref this.comboBoxColor, tipMode);
            }
            else
            {
                strErrorReason = strErrorReason + "错误代码：0708070911。装载商品颜色信息列表失败。\n";
                ClassLibraryData.ClassStaticData.ShowMessage(this, strErrorReason, "装载商品颜色信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        //装载商品规格列表。
        private void LoadMerchandiseSpecificationList(int tipMode)
        {
            string strErrorReason = "";

            // Same pattern as the unit list, applied to the specification combo box.
            if (ClassLibraryData.ClassStaticData.MerchandiseSpecification.Load(ref strErrorReason))
            {
                ClassLibraryData.ClassStaticData.MerchandiseSpecification.FillComboBox(ref this.comboBoxSpecification, tipMode);
            }
            else
            {
                strErrorReason = strErrorReason + "错误代码：0708070912。装载商品规格信息列表失败。\n";
                ClassLibraryData.ClassStaticData.ShowMessage(this, strErrorReason, "装载商品规格信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        //装载商品型号列表。
        private void LoadMerchandiseModelList(int tipMode)
        {
            string strErrorReason = "";

            // Same pattern as the unit list, applied to the model combo box.
            if (ClassLibraryData.ClassStaticData.MerchandiseModel.Load(ref strErrorReason))
            {
                ClassLibraryData.ClassStaticData.MerchandiseModel.FillComboBox(ref this.comboBoxModel, tipMode);
            }
            else
            {
                strErrorReason = strErrorReason + "错误代码：0708070913。装载商品型号信息列表失败。\n";
                ClassLibraryData.ClassStaticData.ShowMessage(this, strErrorReason, "装载商品型号信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        //装载商品供货商列表。
        private void LoadMerchandiseVendorList(int tipMode)
        {
            string strErrorReason = "";

            // Same pattern as the unit list, applied to the vendor combo box; its failure message
            // calls the data 厂商 rather than 供货商.
            if (ClassLibraryData.ClassStaticData.MerchandiseVendor.Load(ref strErrorReason))
            {
                ClassLibraryData.ClassStaticData.MerchandiseVendor.FillComboBox(ref this.comboBoxVendor, tipMode);
            }
            else
            {
                strErrorReason = strErrorReason + "错误代码：0708070914。装载商品厂商信息列表失败。\n";
                ClassLibraryData.ClassStaticData.ShowMessage(this, strErrorReason, "装载商品厂商信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        //装载商品品牌列表。
        private void LoadMerchandiseBandList(int tipMode)
        {
            string strErrorReason = "";

            // Same pattern as the unit list, applied to the band combo box.
            if (ClassLibraryData.ClassStaticData.MerchandiseBand.Load(ref strErrorReason))
            {
                ClassLibraryData.ClassStaticData.MerchandiseBand.FillComboBox(ref this.comboBoxBand, tipMode);
            }
            else
            {
                strErrorReason = strErrorReason + "错误代码：0708070915。装载商品品牌信息列表失败。\n";
                ClassLibraryData.ClassStaticData.ShowMessage(this, strErrorReason, "装载商品品牌信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        //获取商品信息。
        private void GetMerchandiseInfo()
        {
            // These locals are the defaults that survive when GetMerchandiseInfoDetail finds no
            // row; in that case it leaves every ref argument unchanged.
            string strUnit = "";
            string strSize = "";
            string strColor = "";
            string strSpecification = "";
            string strModel = "";
            string strVendor = "";
            string strBand = "";
            string strREFCostString = "";
            string strRetailPriceString = "";
            string strMinPriceString = "";
            string strBarCode = "";
            string strStorageCode = "";
            string strAidCode = "";
            string strMemo = "";
            string strCategory = "";
            string strIntegralState = "";
            string strIntegralPriceString = "";
            // "-1" is a marker value. SetIntegralInfo leaves the rate text box untouched when the
            // parsed rate equals -1.
            string strIntegralRateString = "-1";
            string strAlert ="";
            string strAlertCount = "";
            string serviceMerchandise = "";
            string strManageSN = "";
            string strWeightSellMerchandise="";
            string strPLU="";
            string strPicURL = "";
            string strSaleState = "";
            string strDeadlineAlert = "";
            GetMerchandiseInfoDetail(OperatingMerchandiseName, OperatingMerchandiseCode, ref strCategory, ref strUnit, ref strSize, ref strColor, ref strSpecification, ref strModel, ref strVendor, ref strBand, ref strAlert, ref strAlertCount, ref strREFCostString, ref strRetailPriceString, ref strMinPriceString, ref strIntegralState, ref strIntegralPriceString, ref strIntegralRateString, ref strBarCode, ref strStorageCode, ref strAidCode, ref strManageSN, ref strWeightSellMerchandise, ref strPLU, ref serviceMerchandise, ref strMemo, ref strPicURL, ref strSaleState,ref strDeadlineAlert);

            //基本信息。
            textBoxMerchandiseName.Text = OperatingMerchandiseName;
            textBoxMerchandiseCode.Text = OperatingMerchandiseCode;
            // A service item ("是") has its cost box and storage-alert check box disabled. For
            // other items, the cost box is re-enabled only for staff with view-cost permission, so
            // the placeholder set in Load stays locked for the rest.
            if (serviceMerchandise == "是")
            {
                checkBoxServiceMerchandise.Checked = true;
                textBoxREFCost.Enabled = false;
                checkBoxEnableStorageAlert.Enabled = false;
            }
            else
            {
                checkBoxServiceMerchandise.Checked = false;

                if (ClassLibraryData.ClassStaticData.currentStaffViewCostPermission)
                {
                    textBoxREFCost.Enabled = true;
                }

                checkBoxEnableStorageAlert.Enabled = true;
            }

            //属性信息。
            SetProperties(strUnit, strSize, strColor, strSpecification, strModel, strVendor, strBand);

            //价格信息。
            SetPriceInfo(strREFCostString, strRetailPriceString, strMinPriceString);

            //积分信息。
            SetIntegralInfo(strIntegralState, strIntegralPriceString, strIntegralRateString);

            //商品预警数量信息。
            SetStorageAlterInfo(strAlert, strAlertCount);

            //编码信息。
            SetCodeInfo(strBarCode, strStorageCode, strAidCode);

            //序列号信息。
            SetSNInfo(strManageSN);

            //称重销售信息
            SetWeightSellInfo(strWeightSellMerchandise, strPLU);

            //备忘录。
            richTextBoxMemo.Text = strMemo;


            SetMerchandisePicture(strPicURL);
            // Only "暂不销售" checks checkBoxNotSale; any other sale state leaves the check box as it
            // was, unchecked or not.
            if (strSaleState.Equals("暂不销售"))
            {
                checkBoxNotSale.Checked = true;
            }
            // Unlike the sale state, the deadline-alert check box is set both ways: only "是"
            // checks it.
            if (strDeadlineAlert.Equals("是"))
            {
                checkBoxEnableDeadlineAlert.Checked = true;
            }
            else
            {
                checkBoxEnableDeadlineAlert.Checked = false;
            }
        }

        /// <summary>
        /// Local paths are resolved against MerchandisePicturePathRoot. Values longer than five
        /// characters that begin with "http:" go straight to ImageLocation. When the resolved file
        /// is missing, the placeholder image is used if its file exists. An empty value goes
        /// straight to the placeholder.
        /// </summary>
        private void SetMerchandisePicture(String PicURL)
        {
            // The Length test keeps Substring(0, 5) from throwing on short values. Shorter
            // non-empty values take the else-if branch, which does the same local-file handling
            // without the http test.
            if (PicURL.Length > 5)
            {
                if (PicURL.Substring(0, 5).Equals("http:"))
                {
                    // The URL is given to ImageLocation, and the PictureBox loads the image from
                    // that location itself.
                    pictureBoxMerchandise.ImageLocation = PicURL;
                }
                else
                {
                    // The root is joined to the stored value by plain string concatenation, with
                    // no separator added. The stored value must therefore already carry any needed
                    // separator.
                    PicURL = ClassLibraryData.ClassStaticData.SystemParameter.MerchandisePicturePathRoot + PicURL;
                    if (System.IO.File.Exists(PicURL))
                    {
                        pictureBoxMerchandise.Image = LoadPictureFromFile(PicURL);
                    }
                    else if(System.IO.File.Exists(ClassLibraryData.ClassStaticData.SystemParameter.MerchandiseNotPictureURL))
                    {
                        pictureBoxMerchandise.Image = System.Drawing.Image.FromFile(ClassLibraryData.ClassStaticData.SystemParameter.MerchandiseNotPictureURL);
                    }
                }
            }
            else if (!PicURL.Equals(""))
            {
                PicURL = ClassLibraryData.ClassStaticData.SystemParameter.MerchandisePicturePathRoot + PicURL;
                if (System.IO.File.Exists(PicURL))
                {
                    pictureBoxMerchandise.Image = LoadPictureFromFile(PicURL);
                }
                else if (System.IO.File.Exists(ClassLibraryData.ClassStaticData.SystemParameter.MerchandiseNotPictureURL))
                {
                    pictureBoxMerchandise.Image = System.Drawing.Image.FromFile(ClassLibraryData.ClassStaticData.SystemParameter.MerchandiseNotPictureURL);
                }
            }
            else
            {
                if (System.IO.File.Exists(ClassLibraryData.ClassStaticData.SystemParameter.MerchandiseNotPictureURL))
                {
                    pictureBoxMerchandise.Image = System.Drawing.Image.FromFile(ClassLibraryData.ClassStaticData.SystemParameter.MerchandiseNotPictureURL);
                }
            }

            // The text box receives the value after any root prefix was added. For an http value
            // it gets the URL unchanged.
            textBoxPictureURL.Text = PicURL;
        }

        /// <summary>
        /// Image.FromFile keeps its source file locked until the image is disposed. Copying it into
        /// a new Bitmap and disposing the original releases the file while the copy stays usable.
        /// </summary>
        private static System.Drawing.Image LoadPictureFromFile(string path)
        {
            using (System.Drawing.Image image = System.Drawing.Image.FromFile(path))
            {
                return new System.Drawing.Bitmap(image);
            }
        }

        private void SetCodeInfo(string barCode, string storageCode, string aidCode)
        {
            textBoxBarCode.Text = barCode;
            textBoxStorageCode.Text = storageCode;
            textBoxAidCode.Text = aidCode;
        }

        /// <summary>
        /// The alert-amount box is editable only when storage alert is "是". The amount text is
        /// filled in either case.
        /// </summary>
        private void SetStorageAlterInfo(string storageAlert, string alertAmountString)
        {
            if (storageAlert == "是")
            {
                checkBoxEnableStorageAlert.Checked = true;
                textBoxAlertAmount.Enabled = true;
            }
            else
            {
                checkBoxEnableStorageAlert.Checked = false;
                textBoxAlertAmount.Enabled = false;
            }

            textBoxAlertAmount.Text = alertAmountString;
        }

        //设置积分信息
        private void SetIntegralInfo(string integralState, string integralPriceString, string integralRateString)
        {
            // Only the exact value "否" selects no-integral and locks both integral text boxes. Any
            // other value, including an empty string, selects integral.
            if (integralState == "否")
            {
                radioButtonNoIntegral.Checked = true;
                textBoxIntegralPrice.Enabled = false;
                textBoxIntegralRate.Enabled = false;
            }
            else
            {
                radioButtonIntegral.Checked = true;
                radioButtonNoIntegral.Checked = false;
            }
            // A "关闭" member function overrides the above and keeps both integral text boxes
            // locked.
            if (ClassLibraryData.ClassStaticData.SystemParameter.MemberFunctionState == "关闭")
            {
                textBoxIntegralPrice.Enabled = false;
                textBoxIntegralRate.Enabled = false;
            }

            textBoxIntegralPrice.Text = ClassLibraryCommon.ClassData.MoneyFormat(integralPriceString);

            // integralRateString must parse as a decimal, or decimal.Parse throws. For example,
            // the default "-1" skips the assignment, and "0.5" is formatted into the box.
            if (decimal.Parse(integralRateString) != -1)
            {
                textBoxIntegralRate.Text = ClassLibraryCommon.ClassData.MoneyFormat(integralRateString);
            }
        }

        //设置属性信息
        private void SetProperties(string strUnit, string strSize, string strColor, string strSpecification, string strModel, string strVendor, string strBand)
        {
            comboBoxUnit.Text = strUnit;
            comboBoxSize.Text = strSize;
            comboBoxColor.Text = strColor;
            comboBoxSpecification.Text = strSpecification;
            comboBoxModel.Text = strModel;
            comboBoxVendor.Text = strVendor;
            comboBoxBand.Text = strBand;
        }

        //设置价格信息
        private void SetPriceInfo(string REFCostString, string retailPriceString, string minPriceString)
        {
            // With view-cost permission the cost is formatted into the box. Without it, the box
            // keeps its placeholder text and a non-empty cost is parsed into protectedREFCost
            // instead. An empty cost string skips the parse.
            if (ClassLibraryData.ClassStaticData.currentStaffViewCostPermission)
            {
                textBoxREFCost.Text = ClassLibraryCommon.ClassData.MoneyFormat(REFCostString);
            }
            else if (REFCostString.Length > 0)
                this.protectedREFCost = Decimal.Parse(REFCostString);
            textBoxRetailPrice.Text = ClassLibraryCommon.ClassData.MoneyFormat(retailPriceString);
            textBoxMinPrice.Text = ClassLibraryCommon.ClassData.MoneyFormat(minPriceString);
        }

        //设置序列号信息
        private void SetSNInfo(string manageSN)
        {
            // Only "是" checks serial-number management; any other value unchecks it.
            if (manageSN == "是")
            {
                checkBoxManageSN.Checked = true;
            }
            else
            {
                checkBoxManageSN.Checked = false;
            }
        }

        //设置称重销售信息
        private void SetWeightSellInfo(string weightSellMerchandise, string PLU)
        {
            textBoxPLU.Text = PLU;
            // The PLU text is set first whatever the flag says. Only "是" checks the weight box.
            if (weightSellMerchandise == "是")
            {
                checkBoxWeight.Checked = true;
            }
            else
            {
                checkBoxWeight.Checked = false;
            }
        }

        //从商品列表数据中读取商品信息
        private void GetMerchandiseInfoDetail(string merchandiseName, string merchandiseCode, ref string category, ref string unit, ref string size, ref string color, ref string specification, ref string model,
            ref string vendor, ref string band, ref string alertString,ref string alertcountString, ref string REFCostString, ref string retailPriceString, ref string minPriceString, ref string integralStateString,
            ref string integralPriceString, ref string integralRateString, ref string barCode, ref string storageCode, ref string aidCode, ref string manageSNString, ref string weightSellMerchandise,
            ref string PLU, ref string serviceMerchandise, ref string memo, ref string PicURL, ref string SaleState,ref string deadlineAlert)
        {
            int index = 0;
            bool valueFound = false;
            // Scans the first MerchandiseListRowCount rows of the shared table in order. A row
            // matches only when both name and code are equal after ToUpper. The first match wins,
            // so later duplicates are ignored.
            for (int k = 0; k < ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListRowCount; k++)
            {
                if (merchandiseName.ToUpper() == ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[k]["商品名称"].ToString().ToUpper()
                    && merchandiseCode.ToUpper() == ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[k]["商品编号"].ToString().ToUpper())//商品编码比对。
                {
                    valueFound = true;
                    index = k;
                    break;
                }
            }

            if (valueFound)
            {
                category = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[index]["商品类别"].ToString();
                unit = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[index]["计量单位"].ToString();
                specification = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[index]["规格"].ToString();
                model = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[index]["型号"].ToString();
                size = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[index]["尺码"].ToString();
                color = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[index]["颜色"].ToString();
                band = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[index]["品牌"].ToString();
                vendor = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[index]["厂商"].ToString();
                alertString = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[index]["是否预警库存数量"].ToString();
                alertcountString = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[index]["预警数量"].ToString();
                // An empty alert count is left as is. Otherwise it is reparsed to drop trailing
                // zeros, for example "12.500000" becomes "12.5" and "10.000" becomes "10".
                if (alertcountString != "")
                {
                    alertcountString = decimal.Parse(alertcountString).ToString("0.######");
                }
                REFCostString = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[index]["参考进价"].ToString();
                retailPriceString = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[index]["零售价"].ToString();
                minPriceString = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[index]["最低售价"].ToString();
                integralStateString = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[index]["是否积分"].ToString();
                integralPriceString = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[index]["积分单价"].ToString();
                // The rate overwrites the caller's "-1" default with the stored column text, which
                // SetIntegralInfo later parses as a decimal.
                integralRateString = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[index]["积分比率"].ToString();
                barCode = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[index]["条形码"].ToString();
                storageCode = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[index]["店内码"].ToString();
                aidCode = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[index]["助记码"].ToString();
                manageSNString = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[index]["是否管理序列号"].ToString();
                weightSellMerchandise = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[index]["是否称重"].ToString();
                PLU = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[index]["PLU"].ToString();
                serviceMerchandise = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[index]["服务类商品"].ToString();
                memo = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[index]["说明"].ToString();
                PicURL = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[index]["图片位置"].ToString();
                SaleState = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[index]["销售状态"].ToString();
                if (ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[index]["是否预警过期"] != null)
                {
                    deadlineAlert = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[index]["是否预警过期"].ToString();
                }
                else
                {
                    deadlineAlert = "否";
                }
            }
            else
            {
                // With no matching row the form shows an error and closes. Every ref argument
                // keeps the value the caller passed in.
                ClassLibraryData.ClassStaticData.ShowMessage(this, "装载商品基本信息失败，请将此错误通知管理员。", "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
            }
        }
    }
}
