/*
 * Lets the user create a new price-adjustment slip or edit an existing one, holding a slip ID, a
 * date, a handling staff member, one merchandise item, its old retail price (read-only) and its
 * new price, and a memo. The constructor used picks the mode: new mode keeps the parent window so
 * it can be notified, and edit mode keeps the slip's DataRow, whose values the Shown handler
 * copies into the controls. The item can be resolved by typing and leaving the name box, by the
 * tree chooser or by adding a new item. Each path sets operatingMerchandiseID, writes the name
 * with IsUserOperate off, marks merchandiseNameState "有效" and fills the old price. Saving from the
 * save button, or from the closing prompt, runs CheckData and then SaveBillInfo. SaveBillInfo
 * syncs the staff list, inserts or updates the slip, and updates the cached price.
 */
using System;
using System.Data;
using System.Windows.Forms;


namespace WindowsApplicationMain.库存预警
{
    /// <summary>
    /// 新增或修改商品调价单
    /// </summary>
    public partial class Form商品调价详情 : Form
    {
        //标识当前对象为新增还是修改现有信息
        private Boolean IsNew = true;
        /// <summary>
        /// The slip row being edited, set only by the edit constructor. UpdateModifyBill writes the
        /// saved values back into this same row object.
        /// </summary>
        private DataRow currentRow;

        //保存当前操作过程中使用到的“商品内码”信息
        private string operatingMerchandiseID = "";

        //标识商品编码检查结果
        // “空” = 没有输入商品
        // “尚未检查” = 输入有效，但尚未通过数据库析取商品信息
        // “有效” = 输入并通过数据库成功析取了商品信息
        private string merchandiseNameState = "空";

        /// <summary>
        /// Set by user edits through ValueChanged and textBoxShortName_TextChanged. While it is
        /// false, the save button just closes and FormClosing asks nothing. It is cleared after the
        /// edit-mode load and after a successful save.
        /// </summary>
        private Boolean DataModified;
        /// <summary>
        /// Set only by the new-slip constructor, so it stays null in edit mode. InsertModifyBill
        /// uses it only on the IsNew path, and FormClosing checks it for null before calling it.
        /// </summary>
        private Form商品调价 ParentWindow;

        /// <summary>
        /// Category code of the item last picked in the tree chooser. The next click passes it back
        /// as the chooser's default category.
        /// </summary>
        private string DefaultCategory = "";
        /// <summary>
        /// DecodeMerchandise calls Decode only while this is true.
        /// </summary>
        private bool AllowDecode = true;

        /// <summary>
        /// 标识用户是操作（此时为真）还是程序自动初始化造成时间触发（此时为假）
        /// </summary>
        private bool IsUserOperate = true ;

        /// <summary>
        /// 新增调价单
        /// </summary>
        /// <param name="paraWindow"></param>
        public Form商品调价详情(Form商品调价 paraWindow)
        {
            // Must run before anything else, because it creates the controls and wires every event
            // handler named in the designer.
            InitializeComponent();

            // New-slip mode: IsNew stays true, so saving goes through InsertModifyBill, and the ID
            // box keeps its placeholder unless the user types an ID.
            ParentWindow = paraWindow;
        }

        /// <summary>
        /// 修改现有的调价单
        /// </summary>
        /// <param name="paraRow"></param>
        public Form商品调价详情(DataRow paraRow)
        {
            InitializeComponent();

            // Edit mode: the row is only stored here, and the controls are filled from it in the
            // Shown handler.
            IsNew = false;
            this.currentRow = paraRow;
        }

        /// <summary>
        /// Setup happens here, after the form is shown, because the Load handler is empty. Both
        /// modes load the staff list and default the date to now, and edit mode then overwrites the
        /// fields from currentRow.
        /// </summary>
        private void Form商品调价详情_Shown(object sender, EventArgs e)
        {
            // Lets the form's KeyDown handler see Enter before the focused control does.
            this.KeyPreview = true;

            //装载参与调价单的员工列表
            this.LoadStaffList();

            //调价日期采纳当前日期
            this.dateTimePickerModifyDate.Value = System.DateTime.Now;

            // Edit mode locks the slip ID, because UpdateModifyBill uses it to find the stored
            // slip, and a duplicate check makes no sense for an existing ID.
            if (!IsNew)
            {

                this.textBoxModifyID.ReadOnly = true;
                this.buttonCheckStockIDDup.Enabled = false;

                this.textBoxModifyID.Text = currentRow["调价单编号"].ToString();

                this.dateTimePickerModifyDate.Value = Convert.ToDateTime(currentRow["调价日期"]);

                // Assigning the name here fires textBoxShortName_TextChanged while IsUserOperate
                // is true, which clears operatingMerchandiseID and sets the state to "尚未检查". The
                // assignments further down therefore have to come after this one.
                this.textBoxShortName.Text = currentRow["商品名称"].ToString();

                // "0.00####" keeps up to six decimals for display, so 3.456 shows as "3.456".
                // UpdateModifyBill parses this text again, so saving the slip stores the same value.
                this.textBoxOldPrice.Text = decimal.Parse(currentRow["原价格"].ToString()).ToString("0.00####");

                this.textBoxNewPrice.Text = decimal.Parse(currentRow["新价格"].ToString()).ToString("0.00####");

                this.textBoxMemo.Text = currentRow["备注"].ToString();

                // Restores the item ID that the name assignment above cleared, so saving without
                // touching the item keeps the same merchandise.
                this.operatingMerchandiseID = currentRow["商品内码"].ToString();

                this.comboBoxStaff.Text = currentRow["经手人"].ToString();

                // Marks the loaded name as resolved, so leaving the name box does not trigger a
                // lookup.
                this.merchandiseNameState = "有效";


                this.dateTimePickerModifyDate.Focus();

                // The assignments above went through ValueChanged and TextChanged with
                // IsUserOperate true and set this flag. Clearing it means an untouched slip closes
                // without a prompt.
                DataModified = false;
            }
        }

        /// <summary>
        /// 装载参与经手人名单
        /// </summary>
        private void LoadStaffList()
        {
            // Collects the error text from the staff load. It is shown only when the load fails.
            string strErrorMessage = "";
            if (ClassLibraryData.ClassStaticData.Staff.Load(ref strErrorMessage))
            {
                // Fills the combo from the shared static staff list. LoadStaffList is called from
                // Shown and again after the staff management dialog closes.
                ClassLibraryData.ClassStaticData.Staff.FillComboBox(ref this.comboBoxStaff, 1);

                // Preselects the logged-in operator, whose name is read from the user info string,
                // but only when the list has entries.
                if (this.comboBoxStaff.Items.Count > 0)
                {
                    // 显示当前操作员的姓名-------------
                    ClassLibraryUserInfo.ClassUserInfo userInfo = new ClassLibraryUserInfo.ClassUserInfo(ClassLibraryData.ClassStaticData.SystemParameter.UserInfoString);
                    string strCurrentOperatorStaffName = userInfo.StaffName;
                    ClassLibraryCommon.ClassData.SetText(ref this.comboBoxStaff, strCurrentOperatorStaffName);
                }
            }
            else
            {
                // The error code is appended after whatever message Staff.Load returned.
                strErrorMessage += "错误代码：201212171423。装载员工信息列表失败。\n";
                ClassLibraryData.ClassStaticData.ShowMessage(this, strErrorMessage, "装载员工信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 如果检测到回车键，触发按键（组）動作。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxShortName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The name box is multiline, so Enter would insert a line break. Marking the key
            // handled suppresses that. Moving focus away then triggers the box's Leave, and so the
            // lookup.
            if (e.KeyChar == '\r')
            {
                e.Handled = true;                   //不再触发后续的KeyPress事件.

                // Focus goes to the read-only old price box. The form's KeyDown turns later Enters
                // into Tabs from there.
                this.textBoxOldPrice.SelectAll();
                this.textBoxOldPrice.Focus();

            }
        }

        /// <summary>
        /// 检查商品编码是否为空，如果不为空则判定商品的编码在已经下载的信息之中是否有与之相符的信息。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxShortName_Leave(object sender, EventArgs e)
        {
            // Runs when the name box loses focus. All the checks live in DecodeMerchandise.
            DecodeMerchandise();
        }

        /// <summary>
        /// 离开商品输入框的时候，检查是否存在与之对应的商品记录
        /// </summary>
        private void DecodeMerchandise()
        {
            //在仅仅是为了点击回车键的目的进行了操作的情况下,不进行SQL查询。
            Control currentControl = this.ActiveControl;
            // The lookup is skipped when focus moves to the select or add buttons, because those
            // resolve the item themselves. It is also skipped unless the text changed since the
            // last resolution, that is, unless the state is "尚未检查".
            if (currentControl != this.buttonSelectMerchandise && currentControl != this.buttonAddMerchandiseInfo && merchandiseNameState == "尚未检查")
            {
                // Repaints the form before a lookup that may take a while.
                this.Refresh();

                string str = this.textBoxShortName.Text.Trim();
                if (str != "")
                {
                    string strErrorMessage = "";
                    // The input is limited to 200 characters. On failure the length message is
                    // shown and focus returns to the box.
                    if (ClassLibraryCommon.ClassData.CheckStringLength(str, 200, "商品名称或编码", ref strErrorMessage))
                    {
                        if (this.AllowDecode)
                        {
                            Decode();
                        }
                    }
                    else
                    {
                        ClassLibraryData.ClassStaticData.ShowMessage(this, strErrorMessage, "商品名称或编码无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.textBoxShortName.SelectAll();
                        this.textBoxShortName.Focus();
                    }
                }
                else
                {
                    // An empty name gives a warning unless focus is heading to save or cancel. In
                    // both cases the state becomes "空" and focus returns to the name box.
                    if (currentControl != this.button保存 && currentControl != this.button取消)
                    {
                        ClassLibraryData.ClassStaticData.ShowMessage(this, "“商品”不能为空，请输入商品名称或编码。", "商品名称或编码无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    }
                    this.merchandiseNameState = "空";
                    this.textBoxShortName.SelectAll();
                    this.textBoxShortName.Focus();

                }
            }
        }

        /// <summary>
        /// 执行实际的编码析取操作
        /// </summary>
        private void Decode()
        {
            string strErrorMessage = "";
            string strInputString = this.textBoxShortName.Text.Trim();
            // Brings the merchandise list up to date incrementally from the local cache before
            // decoding. If the load fails, an error code is appended and the user is sent back to
            // the name box.
            if (ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListLoadIncremental(ClassLibraryData.ClassStaticData.LocalCacheConnectionString, "是" , ref strErrorMessage))
            {
                DataRow row = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].NewRow();
                this.Refresh();
                //20130708更正，由于一般情形下商品的信息列表并不会发生变化，因此这里的第二个参数值不应该是“是”
                row = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDecode(strInputString, false);
                this.Refresh();
                // A null row means the text matched no merchandise, so the entry stays "尚未检查" and
                // the user is asked to re-enter it.
                if (row != null)
                {
                    this.operatingMerchandiseID = row["商品内码"].ToString();

                    //为了认知唯一性，必须让textBox处于与全局变量的对应关系之下。
                    this.IsUserOperate = false;
                    // IsUserOperate is off while the text is replaced with the item's display
                    // name. Otherwise TextChanged would clear the ID set just above and reset the
                    // state.
                    this.textBoxShortName.Text = ClassLibraryData.ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(this.operatingMerchandiseID);
                    this.IsUserOperate = true;

                    this.merchandiseNameState = "有效";

                    // The old price comes from the matched row's retail price. For example, 12.5
                    // shows as "12.50".
                    decimal price =decimal.Parse(row["零售价"].ToString());

                    textBoxOldPrice.Text = price.ToString("0.00####");

                    // Clears the new price, so a value typed for a previous item is not kept.
                    this.textBoxNewPrice.Text = "";
                }
                else
                {
                    ClassLibraryData.ClassStaticData.ShowMessage(this, "无此商品，请核对后重新输入。", "商品名称或编码无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.textBoxShortName.SelectAll();
                    this.textBoxShortName.Focus();
                }
            }
            else
            {
                strErrorMessage += "错误代码：0504090900。装载商品基本信息列表失败。\n";
                ClassLibraryData.ClassStaticData.ShowMessage(this, strErrorMessage, "装载商品基本信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                this.textBoxShortName.SelectAll();
                this.textBoxShortName.Focus();
            }
        }

        /// <summary>
        /// 屏蔽了“选择”按钮得到Focus时的处理动作，避免对ActivedControl的属性的刷新操作，从而无法得知真正具有Focus控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSelectMerchandise_Leave(object sender, EventArgs e)
        {
            //在仅仅是为了点击回车键的目的进行了操作的情况下,不进行SQL查询。
            Control currentControl = this.ActiveControl;
            // If focus went from the name box to this button, DecodeMerchandise skipped the
            // lookup. Here it runs once focus moves on to anything other than the name box. After
            // a successful pick the state is "有效", so nothing runs.
            if (currentControl != this.textBoxShortName && merchandiseNameState == "尚未检查")
            {
                // Reuses the name box's Leave path, which checks ActiveControl and the state
                // again.
                this.textBoxShortName_Leave(sender, e);
            }

        }

        /// <summary>
        /// 检查输入的商品名称或编码信息是否存在
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxShortName_TextChanged(object sender, EventArgs e)
        {
            // Only user typing invalidates the resolved item. Programmatic assignments switch
            // IsUserOperate off first.
            if (this.IsUserOperate)
            {
                this.DataModified = true;
                this.operatingMerchandiseID = "";

                //2012年12月16日更改，商品编码文字框一被修改，那么实际对应的商品内码就要重新检验
                this.merchandiseNameState = "尚未检查"; 
            }
        }

        /// <summary>
        /// 选择商品信息，并在详情之中显示。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSelectMerchandise_Click(object sender, EventArgs e)
        {
            string strErrorMessage = "";
            // Returns whatever ID the chooser left in the shared static field. ErrorMessage
            // becomes non-empty only when the merchandise list fails to load.
            string strRetailID = ChooseMerchandiseInTree(DefaultCategory, ref strErrorMessage);

            if (strErrorMessage == "")
            {
                // An empty ID is treated as nothing picked, and focus goes back to the name box.
                if (strRetailID != "")//检查商品编码是否为空
                {
                    this.Refresh();
                    this.operatingMerchandiseID = strRetailID;

                    this.IsUserOperate = false;
                    this.textBoxShortName.Text = ClassLibraryData.ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(this.operatingMerchandiseID);
                    this.IsUserOperate = true;

                    this.merchandiseNameState = "有效";
                    // Remembers the picked item's category for the next time the chooser opens.
                    this.DefaultCategory = ClassLibraryData.ClassStaticData.MerchandiseInfo.GetMerchandiseCategoryCode(this.operatingMerchandiseID);

                    decimal Retail = 0;//代表调价信息
                    // If the ID is not found in the cached list, Retail stays 0 and the box shows
                    // "0.00".
                    this.GetMerchandiseDetail(this.operatingMerchandiseID, ref Retail);

                    textBoxOldPrice.Text = Retail.ToString("0.00####");

                }
                else
                {
                    this.textBoxShortName.SelectAll();
                    this.textBoxShortName.Focus();
                }
            }
            else
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, strErrorMessage, "选择商品失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 获得商品的零售价
        /// </summary>
        /// <param name="merchandiseID"></param>
        /// <param name="Retail"></param>
        private void GetMerchandiseDetail(string merchandiseID, ref decimal Retail)
        {
            // Scans the cached merchandise table. The comparison ignores case and surrounding
            // spaces, and the first match wins.
            for (int i = 0; i < ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows.Count; i++)
            {
                if (ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["商品内码"].ToString().Trim().ToUpper() == merchandiseID.Trim().ToUpper())
                {
                    // Parses the retail price column's text. Retail is left unchanged if no row
                    // matches.
                    Retail = decimal.Parse(ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["零售价"].ToString());
                    return;
                }
            }
        }

        /// <summary>
        /// 以级联树型装置的方式显示商品信息并可以选择（其实就是打开了另外的窗口而已）
        /// </summary>
        /// <param name="DefaultCategoryName"></param>
        /// <returns></returns>
        private string ChooseMerchandiseInTree(string DefaultCategoryName, ref string ErrorMessage)
        {
            string ChoosedMerchandiseRetailID = "";
            // The list is loaded before the chooser opens, so the tree reflects the latest cache.
            if (ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListLoadIncremental(ClassLibraryData.ClassStaticData.LocalCacheConnectionString, "是", ref ErrorMessage))
            {
                ClassLibraryBaseInfo.MerchandiseInfo.FormChooseMerchandiseInTree FormChooseMerchandiseInTree = new ClassLibraryBaseInfo.MerchandiseInfo.FormChooseMerchandiseInTree(DefaultCategoryName, "");
                // A modal dialog owned by this form. The selection comes back through
                // ClassStaticData.ChoosedMerchandiseID rather than as a return value.
                FormChooseMerchandiseInTree.ShowDialog(this);

                ChoosedMerchandiseRetailID = ClassLibraryData.ClassStaticData.ChoosedMerchandiseID;
            }
            else
            {
                // On a load failure the dialog is not shown, and the empty ID is returned along
                // with the appended error code.
                ErrorMessage=ErrorMessage + "错误代码：201212171400。装载商品基本信息列表失败。\n";
            }
            return ChoosedMerchandiseRetailID;
        }

        /// <summary>
        /// 调用员工信息管理的窗体，并显示选择按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonManagementStaff_Click(object sender, EventArgs e)
        {
            // Access is gated on whether the staff-info menu item is enabled.
            if (ClassLibraryData.ClassStaticData.MenuStaffInfo.Enabled == true)
            {

                // The "选择" argument is passed to the staff form, which then reports its choice
                // through ClassStaticData.ChoosedStaffName.
                ClassLibraryBaseInfo.StaffInfo.FormStaffInfo FormStaffInfo = new ClassLibraryBaseInfo.StaffInfo.FormStaffInfo("选择");
                FormStaffInfo.MinimizeBox = false;
                FormStaffInfo.WindowState = FormWindowState.Normal;
                FormStaffInfo.StartPosition = FormStartPosition.CenterScreen;

                FormStaffInfo.ShowDialog(this);

                //20121215更正，员工维护完毕，需要重新装载列表
                this.LoadStaffList();

                // LoadStaffList has just preselected the current operator. This call overrides
                // that with the staff member picked in the dialog, when that name is in the list.
                this.ShowStaffInList(ClassLibraryData.ClassStaticData.ChoosedStaffName);

            }
            else
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this, "您没有使用员工基本信息管理功能的权限。", "权限不足", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        /// <summary>
        /// 将指定的名称出现在下拉列表框之中
        /// </summary>
        /// <param name="StaffName"></param>
        private void ShowStaffInList(string StaffName)
        {
            for (int i = 0; i < this.comboBoxStaff.Items.Count; i++)
            {
                // Trimmed, case-insensitive comparison. The first matching entry is selected, and
                // the selection is left alone if none matches.
                if (this.comboBoxStaff.Items[i].ToString().Trim().ToUpper() == StaffName.Trim().ToUpper())
                {
                    this.comboBoxStaff.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// 调用新增商品信息的窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonAddMerchandiseInfo_Click(object sender, EventArgs e)
        {
            AddMerchandiseInfo();
        }

        /// <summary>
        /// 增加新的商品信息
        /// </summary>
        private void AddMerchandiseInfo()
        {
            // Clearing the shared ID first means a non-empty value after the dialog closes signals
            // that an item was added in this dialog.
            ClassLibraryData.ClassStaticData.MerchandiseInfo.ChoosedMerchandiseID = "";
            // The current name-box text is passed as one of the initial values for the new item,
            // along with the current staff modify permission.
            ClassLibraryMerchandiseInfo.FormInputMerchandiseInfo formInputMerchandiseInfo = new ClassLibraryMerchandiseInfo.FormInputMerchandiseInfo(null, "新增", null, null, "0000", "临时新增商品", this.textBoxShortName.Text.Trim(), "", "否", ClassLibraryData.ClassStaticData.currentStaffModifyPermission);
            formInputMerchandiseInfo.ShowDialog();

            if (ClassLibraryData.ClassStaticData.MerchandiseInfo.ChoosedMerchandiseID != "")
            {
                this.operatingMerchandiseID = ClassLibraryData.ClassStaticData.MerchandiseInfo.ChoosedMerchandiseID;

                this.IsUserOperate = false;
                // Same guarded assignment as in Decode, so the new item's display name doesn't
                // invalidate the ID.
                this.textBoxShortName.Text = ClassLibraryData.ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(this.operatingMerchandiseID);
                this.IsUserOperate = true;

                this.merchandiseNameState = "有效";

                DataRow row = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].NewRow();
                // Decodes the display name just written to get the new item's row and its retail
                // price.
                row = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDecode(this.textBoxShortName.Text.Trim(), false);
                // The old price is filled, and the new price cleared, only when the retail value
                // is numeric. Otherwise the old price box keeps its previous text.
                if (ClassLibraryCommon.ClassData.IsValidNumber(row["零售价"].ToString()))
                {
                    textBoxOldPrice.Text = decimal.Parse(row["零售价"].ToString()).ToString("0.00####");

                    this.textBoxNewPrice.Text = "";
                }
            }
            else
            {
                this.textBoxShortName.SelectAll();
                this.textBoxShortName.Focus();
            }
        }


        #region 主要过程

        private void buttonCheckModifyIDDup_Click(object sender, EventArgs e)
        {
            // The result is discarded here. checkBillIDExist shows its message only because this
            // button has focus.
            checkBillIDExist();
        }

        /// <summary>
        /// 检查调价单是否存在
        /// </summary>
        /// <returns></returns>
        private Boolean checkBillIDExist()
        {
            //在服务器端针对相应的调价单编号进行检查。
            string strErrorMessage="";

            // Stays false when the ID is the placeholder or when the server check fails, so both
            // cases count as "not existing".
            Boolean blCheckModifyID = false;

            string strBillID = this.textBoxModifyID.Text;

            // The placeholder means an ID will be generated at save time, so there is nothing to
            // check.
            if (!strBillID.Equals("自动生成调价单编号"))
            {
                //与服务器端进行信息交换。
                if (ClassLibraryData.ClassStaticData.MerchandiseInfo.CheckModifyIDDup(strBillID, ref blCheckModifyID, ref strErrorMessage))
                {
                    string strBillError="";

                    // A duplicate ID sends focus back to the ID box so the user can change it.
                    if(blCheckModifyID )
                    {
                        strBillError="您输入的调价单编号已经存在，请重新输入！";
                        this.textBoxModifyID.SelectAll();
                        this.textBoxModifyID.Focus();
                    }
                    else
                    {
                        strBillError="您输入的调价单编号可以使用！";
                    }

                    //在按钮“检查编号是否重复？”获得Focus时刻进行实际检查并输出调价单是否重复的提示
                    if (this.buttonCheckStockIDDup.Focused)
                    {
                        // Calls from CheckData and BillBaseInfoExist run while this button is not
                        // focused, so they stay silent about the result.
                        ClassLibraryData.ClassStaticData.ShowMessage(this, strBillError, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    // A failed server check is reported even when the call is silent, but the
                    // method then returns false.
                    ClassLibraryData.ClassStaticData.ShowMessage(this, strErrorMessage, "检查调价单编号信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            return blCheckModifyID;
        }

        /// <summary>
        /// Returns true when insertion must not proceed, meaning the typed ID already exists or no
        /// ID could be generated. Returns false when the ID is usable.
        /// </summary>
        private bool BillBaseInfoExist(string BillID, ref string ErrorMessage)
        {
            // Starting at true means a failed ID generation blocks the insert.
            bool blResult = true;

            if(BillID != "自动生成调价单编号")
            {
                blResult = this.checkBillIDExist();
            }
            else
            {
                string strNewBillID="";

                // For the placeholder, a new ID is fetched and written into the ID box, which
                // InsertModifyBill reads right after this call.
                if (ClassLibraryData.ClassStaticData.MerchandiseInfo.GetNewModifyPriceBillID(ref strNewBillID, ref ErrorMessage))
                {
                    this.textBoxModifyID.Text = strNewBillID;

                    blResult = false;
                }
                else
                {
                    // Generation failed: the error code is appended and true is returned.
                    ErrorMessage=ErrorMessage + "错误代码：201212171420。自动生成调价单编号失败。\n";
                }
            }

            return blResult;
        }

        #endregion

        /// <summary>
        /// 进行数据检查，并在通过检查的情况下提交数据，并关闭对话窗口。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button保存_Click(object sender, EventArgs e)
        {
            //数据发生了变化
            if (this.DataModified == true)
            {
                // CheckData returns an empty string when every field passes.
                string strErrorMessage = CheckData();
                if (strErrorMessage == "")
                {
                    //显示等待
                    ClassLibraryCommon.ClassWaitMessage Message = new ClassLibraryCommon.ClassWaitMessage("正在保存数据，请稍候......");
                    // The wait message is hidden on both the success and the failure path.
                    Message.Show();

                    if (SaveBillInfo(ref strErrorMessage))
                    {
                        Message.Hide();

                        // Cleared before Close so FormClosing doesn't ask about unsaved data.
                        this.DataModified = false;
                        this.Close();
                    }
                    else
                    {
                        Message.Hide();
                        ClassLibraryData.ClassStaticData.ShowMessage(this, strErrorMessage + "错误代码：2012181740。保存调价单信息失败。\n", "保存调价单信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    ClassLibraryData.ClassStaticData.ShowMessage(this, strErrorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                // Nothing changed, so the form closes without validation or saving.
                this.Close();
            }
        }

        /// <summary>
        /// 新增调价单基本信息
        /// </summary>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        private bool InsertModifyBill(ref string ErrorMessage)
        {
            bool blResult = false;

            // True means the ID is taken or could not be generated. In the duplicate case nothing
            // is appended to ErrorMessage.
            bool blCheckIfBillIDNull = BillBaseInfoExist(this.textBoxModifyID.Text.Trim(), ref ErrorMessage);

                if(!blCheckIfBillIDNull)
                {

                    // Read after BillBaseInfoExist, so a generated ID replaces the placeholder
                    // here.
                    string strBillID = this.textBoxModifyID.Text.Trim();

                    DateTime dtModifyDate = this.dateTimePickerModifyDate.Value;
                    string strStaff = this.comboBoxStaff.Text;
                    string strOldMerchandiseID = this.operatingMerchandiseID;
                    // The old price text was written by the lookup code in "0.00####" format and
                    // is parsed back here.
                    decimal decimalOldPrice = decimal.Parse(this.textBoxOldPrice.Text.Trim());
                    decimal decimalNewPrice = decimal.Parse(this.textBoxNewPrice.Text.Trim());
                    string strMemo = this.textBoxMemo.Text.Trim();

                    ClassLibraryUserInfo.ClassUserInfo userInfo = new ClassLibraryUserInfo.ClassUserInfo(ClassLibraryData.ClassStaticData.SystemParameter.UserInfoString);
                    //当前操作员肯定存在
                    string strOperator = userInfo.StaffName;


                    // Writes to the store first. The parent is notified only after the insert
                    // succeeds, with the display name added.
                    if (ClassLibraryData.ClassStaticData.MerchandiseInfo.InsertModifyPriceBill(strBillID, dtModifyDate, strOldMerchandiseID, decimalOldPrice, decimalNewPrice, strMemo, strStaff, strOperator, ref ErrorMessage))
                    {

                        blResult = true;
                        //向父窗体发送消息，告知在当前窗体建立的调价单信息
                        this.ParentWindow.InsertModifyPriceBill(strBillID, dtModifyDate, strOldMerchandiseID, this.textBoxShortName.Text.Trim(), decimalOldPrice, decimalNewPrice, strMemo, strStaff, strOperator);
                    }
                    else
                    {
                        ErrorMessage=ErrorMessage + "错误代码：201212171950，保存商品调价单失败。\n";
                    }
                        
                }

            return blResult;
        }

        /// <summary>
        /// 更新调价单基本信息
        /// </summary>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        private bool UpdateModifyBill(ref string ErrorMessage)
        {
            bool blResult = false;

            // In edit mode the ID box is read-only, so this is the stored slip ID.
            string strBillID = this.textBoxModifyID.Text.Trim();
            DateTime dtModifyDate = this.dateTimePickerModifyDate.Value;
            string strStaff = this.comboBoxStaff.Text;
            string strOldMerchandiseID = this.operatingMerchandiseID;
            decimal decimalOldPrice = decimal.Parse(this.textBoxOldPrice.Text.Trim());
            decimal decimalNewPrice = decimal.Parse(this.textBoxNewPrice.Text.Trim());
            string strMemo = this.textBoxMemo.Text.Trim();


            ClassLibraryUserInfo.ClassUserInfo userInfo = new ClassLibraryUserInfo.ClassUserInfo(ClassLibraryData.ClassStaticData.SystemParameter.UserInfoString);
            //当前操作员肯定存在
            string strOperator = userInfo.StaffName;


            // If the update fails, currentRow is left unchanged.
            if (ClassLibraryData.ClassStaticData.MerchandiseInfo.UpdateModifyPriceBill(strBillID, dtModifyDate, strOldMerchandiseID, decimalOldPrice, decimalNewPrice, strMemo, strStaff, strOperator, ref ErrorMessage))
            {

                blResult = true;

                // Copies the saved values into the caller's row. The ID column is not written
                // because the ID cannot change in edit mode.
                this.currentRow["调价日期"] = dtModifyDate;
                this.currentRow["商品内码"] = strOldMerchandiseID;
                this.currentRow["商品名称"] = this.textBoxShortName.Text.Trim();
                this.currentRow["原价格"] = decimalOldPrice ;
                this.currentRow["新价格"] = decimalNewPrice;
                this.currentRow["备注"] = strMemo;

                this.currentRow["经手人"] = strStaff;
                this.currentRow["操作员"] = strOperator;

            }
            else
            {
                ErrorMessage=ErrorMessage + "错误代码：201212171950，保存商品调价单失败。\n";
            }

            return blResult;
        }

        /// <summary>
        /// 在保存调价单之前进行数据检查，然后返回检查结果。
        /// 通过检查则返回空字符串，否则返回具体的错误信息。
        /// </summary>
        /// <returns></returns>
        private string CheckData()
        {
            // Each failed check appends a line to this prefix. If nothing was appended, the method
            // returns "" at the end.
            string strErrorMessage = "请检查以下项目：\n";

            string strErrorCode = "";


            //调价单编号
            string strBillID = this.textBoxModifyID.Text.Trim();
            // The slip ID may be at most 20 characters. The failure text goes into strErrorCode.
            ClassLibraryCommon.ClassData.CheckStringLength(strBillID,20,"调价单编号",ref strErrorCode);
            if (strErrorCode == "")
            {
                //新建单据的过程之中，要确保输入的调价单编号尚未被使用

                if (this.IsNew)
                {
                    if (this.textBoxModifyID.Text != "")
                    {
                        // Only new slips are checked for duplicates. The placeholder always
                        // passes, because checkBillIDExist returns false for it.
                        if (checkBillIDExist())
                        {
                            strErrorMessage = strErrorMessage + "调价单编号 “" + this.textBoxModifyID.Text + "” 已经存在。\n";
                        }
                    }
                    else
                    {
                        strErrorMessage = strErrorMessage + "“调价单编号”不能为空。\n";
                    }
                }
            }
            else
            {
                strErrorMessage = strErrorMessage + strErrorCode;
                // Reset so the staff and memo checks below start with an empty strErrorCode.
                strErrorCode = "";
            }

            //检查是否已经选择了要调价的商品
            if (this.operatingMerchandiseID.Equals(""))
            {
                strErrorMessage = strErrorMessage + "必须选择要调价的商品信息！\n";
            }

            //检查操作过程中是否已经存在具体的操作员信息
            if (this.comboBoxStaff.Text != "- 请输入或选择 -")
            {
                ClassLibraryCommon.ClassData.CheckStringLength(this.comboBoxStaff.Text.Trim(), 20, "经手人", ref strErrorCode);
            }
            else
            {
                strErrorMessage = strErrorMessage + "必须选择或输入调价人信息！";
            }

            // The memo may be at most 200 characters.
            ClassLibraryCommon.ClassData.CheckStringLength(this.textBoxMemo.Text.Trim(), 200, "备注", ref strErrorCode);

            if (strErrorCode != "")
            {
                strErrorMessage = strErrorMessage + strErrorCode;
            }

            decimal decimalNewPrice=0.0M;

            string strNewPrice=this.textBoxNewPrice.Text.Trim();

            // The new price must be non-blank, pass IsValidNumber and be at least zero. For
            // example, "0" passes, "-1" gives the negative-number message, and "abc" or "" gives
            // the format message.
            if(strNewPrice !="" )
            {
                if(ClassLibraryCommon.ClassData.IsValidNumber(strNewPrice))
                {
                    decimalNewPrice=decimal.Parse(strNewPrice);
                    if(decimalNewPrice < 0)
                    {
                        strErrorMessage = strErrorMessage + "“新零售价”一项不能输入负数。\n";
                    }
                }
                else
                {
                    strErrorMessage = strErrorMessage + "“新零售价”必须为不大于14位的数字（不含正负号和小数点，小数点后最多支持4位）。\n";
                }
            }
            else
            {
                strErrorMessage = strErrorMessage + "“新零售价”必须为不大于14位的数字（不含正负号和小数点，小数点后最多支持4位）。\n";
            }



            // When only the prefix remains, nothing failed.
            if (strErrorMessage == "请检查以下项目：\n")
            {
                strErrorMessage = "";
            }

            return strErrorMessage;
        }

        private void button取消_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel. Either way the close goes
            // through FormClosing, which may prompt.
            this.Close();
        }

        /// <summary>
        /// 窗体正在关闭的过程之中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form商品调价详情_FormClosing(object sender, FormClosingEventArgs e)
        {
            //如果退出本窗口的时候发现输入了新的信息，那么就提示用户是否要保留这些刚刚输入的信息
            if (this.DataModified)
            {
                // The prompt appears only for unsaved edits with a non-empty item name. Otherwise
                // the form closes silently.
                if (!this.textBoxShortName.Text.Trim().Equals(""))//如果没有调价商品，就不让保存该调价单。
                {
                    // Answering No to "discard?" means keep the data: it is validated and saved.
                    // Answering Yes lets the form close.
                    if (ClassLibraryData.ClassStaticData.ShowMessage(this, "是否真的放弃您刚才录入的所有数据？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        string strErrorMessage = CheckData();
                        if (strErrorMessage == "")
                        {
                            // After a successful save the parent, if present, is asked to select
                            // the slip by its ID.
                            if (SaveBillInfo(ref strErrorMessage))
                            {
                                if (this.ParentWindow != null)
                                {
                                    this.ParentWindow.SelectRow(this.textBoxModifyID.Text);//向父窗体发送消息，告知当前调价单详细记录
                                }
                            }
                            else
                            {
                                // A failed save or failed validation cancels the close, so the
                                // user stays on the form with the data.
                                e.Cancel = true;
                                ClassLibraryData.ClassStaticData.ShowMessage(this, strErrorMessage, "恢复数据失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        else
                        {
                            e.Cancel = true;
                            ClassLibraryData.ClassStaticData.ShowMessage(this, strErrorMessage, "恢复数据失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 标示数据发生了变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValueChanged(object sender, EventArgs e)
        {
            // Shared by the date picker, the staff combo, the new price box and the memo box.
            // Programmatic changes made while IsUserOperate is off are ignored.
            if (this.IsUserOperate)
            {
                this.DataModified = true;
            }
        }

        /// <summary>
        /// 如果检测到回车键，触发按键（组）動作。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form商品调价详情_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the name box is left to its KeyPress handler.
            if (e.KeyCode == Keys.Return && !this.textBoxShortName.Focused)
            {
                // This turns Enter into Tab on every control except the name box, whose KeyPress
                // moves focus itself. It relies on KeyPreview being set in the Shown handler.
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Wired in InitializeComponent. The setup runs in the Shown handler.
        /// </summary>
        private void Form商品调价详情_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired in InitializeComponent, with an empty body.
        /// </summary>
        private void textBoxModifyID_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 如果是空间为空，就填充“自动生成调价单编号”
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxModifyID_Leave(object sender, EventArgs e)
        {
            // A blank ID reverts to the placeholder, which BillBaseInfoExist treats as a request
            // for a generated ID.
            if(this.textBoxModifyID.Text.Trim()=="")
            {
                this.textBoxModifyID.Text= "自动生成调价单编号";
            }
        }

        /// <summary>
        /// 保存调价单信息
        /// </summary>
        /// <returns></returns>
        private bool SaveBillInfo(ref string ErrorMessage)
        {
            bool blResult = false;

            //如果本地缓存中没有这个员工，则插入（能够通过程序插入本地信息表，都意味着员工信息已经同步到服务器）
            //20130723更正，经过测试，在不存在同名员工的时候，插入员工信息正常，
            //但是在存在同名员工的时候报错，究其原因是因为员工信息插入之前，在服务器端检查重名这个流程并没有进行，从而导致
            //在执行INSERT语句的时候触发唯一性检查错误。
            //20130804，在插入本地员工信息表之前，首先需要检查员工信息是否已经存在，因此使用 UpdateList(ref comboBoxStaff, ref strErrorMessage)
            //而不是 ClassLibraryData.ClassStaticData.Staff.Insert(comboBoxStaff.Text);
            // 如果希望模仿现在的做法，仅仅是扫描本地数据集而不对服务器请求，详情请参照UpdateList()过程。

            bool ifSucceed = true;

            // Syncs the typed staff name into the staff list before saving. A failure whose
            // message contains "用户取消恢复操作" is not treated as an error: the message is cleared and
            // saving continues.
            if (!ClassLibraryData.ClassStaticData.Staff.UpdateList(ref this.comboBoxStaff, ref ErrorMessage))
            {
                if (ErrorMessage.IndexOf("用户取消恢复操作") >= 0)
                {
                    ErrorMessage = "";
                }
                else
                {
                    // Any other staff-sync failure stops the save, and neither insert nor update
                    // runs.
                    ErrorMessage=ErrorMessage + "错误代码：201212200953。自动维护员工信息列表失败。\n";
                    ifSucceed = false;
                }
            }

            if (ifSucceed)
            {
                //禁止修改日期，使用系统日期
                if (!ClassLibraryData.ClassStaticData.currentStaffModifyDatePermission && IsNew)
                {
                    // New slips from staff without date-modify permission get the server's time.
                    // Edits keep the date loaded from the row.
                    this.dateTimePickerModifyDate.Value = ClassLibraryData.ClassStaticData.GetServerDateTime();
                }

                //新增调价单
                if (this.IsNew)
                {
                    // Insert path: it may generate the slip ID and notifies the parent window.
                    if (InsertModifyBill(ref ErrorMessage))
                    {
                        blResult = true;
                    }
                }
                else
                {

                    // Update path: it writes the saved values back into currentRow.
                    if (UpdateModifyBill(ref ErrorMessage))
                    {
                        blResult = true;
                    }
                }

                //如果保存成功
                if (blResult)
                {
                    //修改缓存信息
                    decimal decimalNewPrice = decimal.Parse(this.textBoxNewPrice.Text.Trim());
                    //有可能在调价的时候选择的是暂时新建的商品，而此时还没有刷新商品缓存文件，因此这里就要再次更新一下才好
                    ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListUpdatePrice(this.operatingMerchandiseID, decimalNewPrice);
                }
            }

            // True only when the staff sync passed and the insert or update succeeded. In that
            // case the cached price has already been updated.
            return blResult;
        }
    }
}
