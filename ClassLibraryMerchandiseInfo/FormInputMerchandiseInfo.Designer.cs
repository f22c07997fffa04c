using System;
using System.Windows.Forms;

namespace ClassLibraryMerchandiseInfo
{
    partial class FormInputMerchandiseInfo
    {
        #region 其他部分使用的成员

        /// <summary>
        /// 打开本窗体的商品基本信息窗口，可能为 null（例如从商品调价单新增商品）。
        /// </summary>
        private FormMerchandiseInfo ParentWindow = null;

        /// <summary>
        /// 多行修改时的商品名称和商品编号列表，按相同的序号对应。
        /// </summary>
        private System.Collections.ArrayList MerchandiseNameList;
        private System.Collections.ArrayList MerchandiseCodeList;

        private bool currentStaffModifyPermission = false;

        /// <summary>
        /// 员工无权查看参考进价时，保存的是这个值。
        /// </summary>
        private decimal protectedREFCost = 0M;

        /// <summary>
        /// “保存并退出”成功后为 true，关闭时不再询问是否保存。
        /// </summary>
        private bool isSaved = false;

        // 修改前的数值快照（其余快照字段在 FormInputMerchandiseInfo.cs 中）
        private decimal OldAlertCount = 0M;
        private decimal OldREFCost = 0M;
        private decimal OldRetailPrice = 0M;
        private decimal OldMinPrice = 0M;
        private decimal OldIntegralprice = 0M;

        /// <summary>
        /// 根据当前的商品编号、商品名称和“属性”标签里各项重新生成助记码。
        /// </summary>
        private void generateAidCode()
        {
            textBoxAidCode.Text = generateAidCode(textBoxMerchandiseCode.Text, textBoxMerchandiseName.Text, AttributeText(comboBoxSpecification), AttributeText(comboBoxModel),
                AttributeText(comboBoxSize), AttributeText(comboBoxColor), AttributeText(comboBoxBand), AttributeText(comboBoxVendor));
        }

        /// <summary>
        /// 助记码自动生成：离开商品编号、商品名称或某项属性时重新生成（多行修改时各商品的助记码在保存时生成）。
        /// </summary>
        private void AidCodeItem_Leave(object sender, EventArgs e)
        {
            if (this.Function != "多行修改")
            {
                generateAidCode();
            }
        }

        /// <summary>
        /// 属性下拉框的文字，提示项为空串。
        /// </summary>
        private string AttributeText(ComboBox comboBox)
        {
            string text = comboBox.Text.Trim();
            return text.StartsWith("- ") && text.EndsWith(" -") ? "" : text;
        }

        /// <summary>
        /// 由商品编号、商品名称和各项属性的拼音缩写生成助记码，各项用空格分开。
        /// </summary>
        private string generateAidCode(string merchandiseCode, string merchandiseName, string specification, string model, string size, string color, string band, string vendor)
        {
            string aidCode = "";
            foreach (string item in new string[] { merchandiseCode, merchandiseName, specification, model, size, color, band, vendor })
            {
                string initials = GetPinyinInitials(item.Trim());
                if (initials != "")
                {
                    aidCode += (aidCode == "" ? "" : " ") + initials;
                }
            }
            return aidCode;
        }

        /// <summary>
        /// 汉字取拼音首字母（按 GB2312 一级汉字的编码区间），字母和数字照抄（字母大写），其他字符不要。
        /// </summary>
        private static string GetPinyinInitials(string text)
        {
            int[] areaStart = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 49062, 49324, 49896, 50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52980, 53689, 54481, 55290 };
            string letters = "ABCDEFGHJKLMNOPQRSTWXYZ";
            System.Text.Encoding gb2312 = System.Text.Encoding.GetEncoding("GB2312");
            System.Text.StringBuilder initials = new System.Text.StringBuilder();
            foreach (char c in text)
            {
                if (c < 128)
                {
                    if (char.IsLetterOrDigit(c))
                    {
                        initials.Append(char.ToUpper(c));
                    }
                    continue;
                }
                byte[] bytes = gb2312.GetBytes(c.ToString());
                if (bytes.Length != 2)
                {
                    continue;
                }
                int code = bytes[0] * 256 + bytes[1];
                for (int i = 0; i < letters.Length; i++)
                {
                    if (code >= areaStart[i] && code < areaStart[i + 1])
                    {
                        initials.Append(letters[i]);
                        break;
                    }
                }
            }
            return initials.ToString();
        }

        /// <summary>
        /// 检查称重商品编号（PLU）是否已被其他称重商品使用；不可用时在 message 后追加说明。
        /// </summary>
        private bool PLUValid(string merchandiseCode, string merchandiseName, string PLU, ref string message)
        {
            foreach (System.Data.DataRow row in ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows)
            {
                if (row["是否称重"].ToString() == "是" && row["PLU"].ToString().Trim() == PLU
                    && !(row["商品编号"].ToString() == merchandiseCode && row["商品名称"].ToString() == merchandiseName))
                {
                    message += "“称重商品编号（PLU）”" + PLU + "已经被商品“" + row["商品名称"].ToString() + "”使用。";
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 取得一个未使用的称重商品编号（PLU），位数为 length：已用的最大编号加一，前面补零。
        /// </summary>
        private string GetNewPLU(int length)
        {
            long max = 0;
            foreach (System.Data.DataRow row in ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows)
            {
                long plu;
                if (row["是否称重"].ToString() == "是" && long.TryParse(row["PLU"].ToString().Trim(), out plu) && plu > max)
                {
                    max = plu;
                }
            }
            return (max + 1).ToString().PadLeft(length, '0');
        }

        #endregion

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxBase = new System.Windows.Forms.GroupBox();
            this.labelMerchandiseName = new System.Windows.Forms.Label();
            this.textBoxMerchandiseName = new System.Windows.Forms.TextBox();
            this.buttonCodeList = new System.Windows.Forms.Button();
            this.buttonFindMerchandise = new System.Windows.Forms.Button();
            this.labelMerchandiseCode = new System.Windows.Forms.Label();
            this.textBoxMerchandiseCode = new System.Windows.Forms.TextBox();
            this.buttonCodeList1 = new System.Windows.Forms.Button();
            this.labelCategoryFullName = new System.Windows.Forms.Label();
            this.textBoxCategoryFullName = new System.Windows.Forms.TextBox();
            this.labelREFCost = new System.Windows.Forms.Label();
            this.textBoxREFCost = new System.Windows.Forms.TextBox();
            this.labelRetailPrice = new System.Windows.Forms.Label();
            this.textBoxRetailPrice = new System.Windows.Forms.TextBox();
            this.labelMinPrice = new System.Windows.Forms.Label();
            this.textBoxMinPrice = new System.Windows.Forms.TextBox();
            this.panelAttribute = new System.Windows.Forms.Panel();
            this.tabControlMerchandiseAttribute = new System.Windows.Forms.TabControl();
            this.tabPageAttribute = new System.Windows.Forms.TabPage();
            this.labelUnit = new System.Windows.Forms.Label();
            this.comboBoxUnit = new System.Windows.Forms.ComboBox();
            this.buttonManageUnit = new System.Windows.Forms.Button();
            this.labelSize = new System.Windows.Forms.Label();
            this.comboBoxSize = new System.Windows.Forms.ComboBox();
            this.buttonManageSize = new System.Windows.Forms.Button();
            this.labelColor = new System.Windows.Forms.Label();
            this.comboBoxColor = new System.Windows.Forms.ComboBox();
            this.buttonManageColor = new System.Windows.Forms.Button();
            this.labelSpecification = new System.Windows.Forms.Label();
            this.comboBoxSpecification = new System.Windows.Forms.ComboBox();
            this.buttonManageSpecification = new System.Windows.Forms.Button();
            this.labelModel = new System.Windows.Forms.Label();
            this.comboBoxModel = new System.Windows.Forms.ComboBox();
            this.buttonManageModel = new System.Windows.Forms.Button();
            this.labelVendor = new System.Windows.Forms.Label();
            this.comboBoxVendor = new System.Windows.Forms.ComboBox();
            this.buttonManageVendor = new System.Windows.Forms.Button();
            this.labelBand = new System.Windows.Forms.Label();
            this.comboBoxBand = new System.Windows.Forms.ComboBox();
            this.buttonManageBand = new System.Windows.Forms.Button();
            this.tabPageCode = new System.Windows.Forms.TabPage();
            this.labelBarCode = new System.Windows.Forms.Label();
            this.textBoxBarCode = new System.Windows.Forms.TextBox();
            this.labelBarCodeTip = new System.Windows.Forms.Label();
            this.labelStorageCode = new System.Windows.Forms.Label();
            this.textBoxStorageCode = new System.Windows.Forms.TextBox();
            this.labelStorageCodeTip = new System.Windows.Forms.Label();
            this.labelAidCode = new System.Windows.Forms.Label();
            this.textBoxAidCode = new System.Windows.Forms.TextBox();
            this.tabPageAlert = new System.Windows.Forms.TabPage();
            this.checkBoxEnableStorageAlert = new System.Windows.Forms.CheckBox();
            this.labelAlertAmount = new System.Windows.Forms.Label();
            this.textBoxAlertAmount = new System.Windows.Forms.TextBox();
            this.checkBoxEnableDeadlineAlert = new System.Windows.Forms.CheckBox();
            this.tabPageMember = new System.Windows.Forms.TabPage();
            this.radioButtonIntegral = new System.Windows.Forms.RadioButton();
            this.radioButtonNoIntegral = new System.Windows.Forms.RadioButton();
            this.labelIntegralPrice = new System.Windows.Forms.Label();
            this.textBoxIntegralPrice = new System.Windows.Forms.TextBox();
            this.labelIntegralRate = new System.Windows.Forms.Label();
            this.textBoxIntegralRate = new System.Windows.Forms.TextBox();
            this.tabPageWeight = new System.Windows.Forms.TabPage();
            this.labelWeightSell = new System.Windows.Forms.Label();
            this.checkBoxWeight = new System.Windows.Forms.CheckBox();
            this.labelPLU = new System.Windows.Forms.Label();
            this.textBoxPLU = new System.Windows.Forms.TextBox();
            this.buttonAutoPLU = new System.Windows.Forms.Button();
            this.buttonPLUValid = new System.Windows.Forms.Button();
            this.labelPLULength = new System.Windows.Forms.Label();
            this.checkBoxManageSN = new System.Windows.Forms.CheckBox();
            this.checkBoxServiceMerchandise = new System.Windows.Forms.CheckBox();
            this.checkBoxNotSale = new System.Windows.Forms.CheckBox();
            this.groupBoxMemo = new System.Windows.Forms.GroupBox();
            this.richTextBoxMemo = new System.Windows.Forms.RichTextBox();
            this.labelPictureURL = new System.Windows.Forms.Label();
            this.textBoxPictureURL = new System.Windows.Forms.TextBox();
            this.buttonSelectPicture = new System.Windows.Forms.Button();
            this.pictureBoxMerchandise = new System.Windows.Forms.PictureBox();
            this.checkBoxKeepInfo = new System.Windows.Forms.CheckBox();
            this.buttonSaveNew = new System.Windows.Forms.Button();
            this.buttonSaveQuit = new System.Windows.Forms.Button();
            this.buttonCancelQuit = new System.Windows.Forms.Button();
            this.groupBoxBase.SuspendLayout();
            this.panelAttribute.SuspendLayout();
            this.tabControlMerchandiseAttribute.SuspendLayout();
            this.tabPageAttribute.SuspendLayout();
            this.tabPageCode.SuspendLayout();
            this.tabPageAlert.SuspendLayout();
            this.tabPageMember.SuspendLayout();
            this.tabPageWeight.SuspendLayout();
            this.groupBoxMemo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMerchandise)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxBase
            // 
            this.groupBoxBase.Controls.Add(this.labelMerchandiseName);
            this.groupBoxBase.Controls.Add(this.textBoxMerchandiseName);
            this.groupBoxBase.Controls.Add(this.buttonCodeList);
            this.groupBoxBase.Controls.Add(this.buttonFindMerchandise);
            this.groupBoxBase.Controls.Add(this.labelMerchandiseCode);
            this.groupBoxBase.Controls.Add(this.textBoxMerchandiseCode);
            this.groupBoxBase.Controls.Add(this.buttonCodeList1);
            this.groupBoxBase.Controls.Add(this.labelCategoryFullName);
            this.groupBoxBase.Controls.Add(this.textBoxCategoryFullName);
            this.groupBoxBase.Location = new System.Drawing.Point(12, 8);
            this.groupBoxBase.Name = "groupBoxBase";
            this.groupBoxBase.Size = new System.Drawing.Size(636, 104);
            this.groupBoxBase.TabIndex = 0;
            this.groupBoxBase.TabStop = false;
            this.groupBoxBase.Text = "基本信息";
            // 
            // labelMerchandiseName
            // 
            this.labelMerchandiseName.AutoSize = true;
            this.labelMerchandiseName.Location = new System.Drawing.Point(12, 24);
            this.labelMerchandiseName.Name = "labelMerchandiseName";
            this.labelMerchandiseName.TabIndex = 0;
            this.labelMerchandiseName.Text = "商品名称";
            // 
            // textBoxMerchandiseName
            // 
            this.textBoxMerchandiseName.Location = new System.Drawing.Point(84, 20);
            this.textBoxMerchandiseName.Name = "textBoxMerchandiseName";
            this.textBoxMerchandiseName.Leave += new System.EventHandler(this.AidCodeItem_Leave);
            this.textBoxMerchandiseName.Size = new System.Drawing.Size(330, 21);
            this.textBoxMerchandiseName.TabIndex = 1;
            this.textBoxMerchandiseName.TextChanged += new System.EventHandler(this.textBoxShortName_TextChanged);
            this.textBoxMerchandiseName.Enter += new System.EventHandler(this.textBoxShortName_Enter);
            // 
            // buttonCodeList
            // 
            this.buttonCodeList.Location = new System.Drawing.Point(418, 19);
            this.buttonCodeList.Name = "buttonCodeList";
            this.buttonCodeList.Size = new System.Drawing.Size(28, 23);
            this.buttonCodeList.TabIndex = 2;
            this.buttonCodeList.TabStop = false;
            this.buttonCodeList.Text = "...";
            this.buttonCodeList.UseVisualStyleBackColor = true;
            this.buttonCodeList.Click += new System.EventHandler(this.buttonCodeList_Click);
            // 
            // buttonFindMerchandise
            // 
            this.buttonFindMerchandise.Location = new System.Drawing.Point(452, 19);
            this.buttonFindMerchandise.Name = "buttonFindMerchandise";
            this.buttonFindMerchandise.Size = new System.Drawing.Size(80, 23);
            this.buttonFindMerchandise.TabIndex = 3;
            this.buttonFindMerchandise.TabStop = false;
            this.buttonFindMerchandise.Text = "查找(&L)";
            this.buttonFindMerchandise.UseVisualStyleBackColor = true;
            this.buttonFindMerchandise.Click += new System.EventHandler(this.buttonFindMerchandise_Click);
            // 
            // labelMerchandiseCode
            // 
            this.labelMerchandiseCode.AutoSize = true;
            this.labelMerchandiseCode.Location = new System.Drawing.Point(12, 50);
            this.labelMerchandiseCode.Name = "labelMerchandiseCode";
            this.labelMerchandiseCode.TabIndex = 4;
            this.labelMerchandiseCode.Text = "商品编号";
            // 
            // textBoxMerchandiseCode
            // 
            this.textBoxMerchandiseCode.Location = new System.Drawing.Point(84, 46);
            this.textBoxMerchandiseCode.Name = "textBoxMerchandiseCode";
            this.textBoxMerchandiseCode.Leave += new System.EventHandler(this.AidCodeItem_Leave);
            this.textBoxMerchandiseCode.Size = new System.Drawing.Size(330, 21);
            this.textBoxMerchandiseCode.TabIndex = 5;
            this.textBoxMerchandiseCode.TextChanged += new System.EventHandler(this.textBoxMerchandiseCode_TextChanged);
            // 
            // buttonCodeList1
            // 
            this.buttonCodeList1.Location = new System.Drawing.Point(418, 45);
            this.buttonCodeList1.Name = "buttonCodeList1";
            this.buttonCodeList1.Size = new System.Drawing.Size(28, 23);
            this.buttonCodeList1.TabIndex = 6;
            this.buttonCodeList1.TabStop = false;
            this.buttonCodeList1.Text = "...";
            this.buttonCodeList1.UseVisualStyleBackColor = true;
            this.buttonCodeList1.Click += new System.EventHandler(this.buttonCodeList1_Click);
            // 
            // labelCategoryFullName
            // 
            this.labelCategoryFullName.AutoSize = true;
            this.labelCategoryFullName.Location = new System.Drawing.Point(12, 76);
            this.labelCategoryFullName.Name = "labelCategoryFullName";
            this.labelCategoryFullName.TabIndex = 7;
            this.labelCategoryFullName.Text = "商品类别";
            // 
            // textBoxCategoryFullName
            // 
            this.textBoxCategoryFullName.Location = new System.Drawing.Point(84, 72);
            this.textBoxCategoryFullName.Name = "textBoxCategoryFullName";
            this.textBoxCategoryFullName.ReadOnly = true;
            this.textBoxCategoryFullName.Size = new System.Drawing.Size(330, 21);
            this.textBoxCategoryFullName.TabIndex = 8;
            this.textBoxCategoryFullName.TabStop = false;
            // 
            // labelREFCost
            // 
            this.labelREFCost.AutoSize = true;
            this.labelREFCost.Location = new System.Drawing.Point(24, 124);
            this.labelREFCost.Name = "labelREFCost";
            this.labelREFCost.TabIndex = 1;
            this.labelREFCost.Text = "参考进价";
            // 
            // textBoxREFCost
            // 
            this.textBoxREFCost.Location = new System.Drawing.Point(96, 120);
            this.textBoxREFCost.Name = "textBoxREFCost";
            this.textBoxREFCost.Size = new System.Drawing.Size(120, 21);
            this.textBoxREFCost.TabIndex = 2;
            this.textBoxREFCost.TextChanged += new System.EventHandler(this.textBoxREFCost_TextChanged);
            this.textBoxREFCost.Enter += new System.EventHandler(this.textBoxREFCost_Enter);
            // 
            // labelRetailPrice
            // 
            this.labelRetailPrice.AutoSize = true;
            this.labelRetailPrice.Location = new System.Drawing.Point(236, 124);
            this.labelRetailPrice.Name = "labelRetailPrice";
            this.labelRetailPrice.TabIndex = 3;
            this.labelRetailPrice.Text = "零售价";
            // 
            // textBoxRetailPrice
            // 
            this.textBoxRetailPrice.Location = new System.Drawing.Point(296, 120);
            this.textBoxRetailPrice.Name = "textBoxRetailPrice";
            this.textBoxRetailPrice.Size = new System.Drawing.Size(120, 21);
            this.textBoxRetailPrice.TabIndex = 4;
            this.textBoxRetailPrice.TextChanged += new System.EventHandler(this.textBoxRetailPrice_TextChanged);
            this.textBoxRetailPrice.Enter += new System.EventHandler(this.textBoxRetailPrice_Enter);
            // 
            // labelMinPrice
            // 
            this.labelMinPrice.AutoSize = true;
            this.labelMinPrice.Location = new System.Drawing.Point(436, 124);
            this.labelMinPrice.Name = "labelMinPrice";
            this.labelMinPrice.TabIndex = 5;
            this.labelMinPrice.Text = "最低售价";
            // 
            // textBoxMinPrice
            // 
            this.textBoxMinPrice.Location = new System.Drawing.Point(508, 120);
            this.textBoxMinPrice.Name = "textBoxMinPrice";
            this.textBoxMinPrice.Size = new System.Drawing.Size(120, 21);
            this.textBoxMinPrice.TabIndex = 6;
            this.textBoxMinPrice.TextChanged += new System.EventHandler(this.textBoxMinPrice_TextChanged);
            this.textBoxMinPrice.Enter += new System.EventHandler(this.textBoxMinPrice_Enter);
            // 
            // panelAttribute
            // 
            this.panelAttribute.Controls.Add(this.tabControlMerchandiseAttribute);
            this.panelAttribute.Location = new System.Drawing.Point(12, 150);
            this.panelAttribute.Name = "panelAttribute";
            this.panelAttribute.Size = new System.Drawing.Size(636, 186);
            this.panelAttribute.TabIndex = 7;
            // 
            // tabControlMerchandiseAttribute
            // 
            this.tabControlMerchandiseAttribute.Controls.Add(this.tabPageAttribute);
            this.tabControlMerchandiseAttribute.Controls.Add(this.tabPageCode);
            this.tabControlMerchandiseAttribute.Controls.Add(this.tabPageAlert);
            this.tabControlMerchandiseAttribute.Controls.Add(this.tabPageMember);
            this.tabControlMerchandiseAttribute.Controls.Add(this.tabPageWeight);
            this.tabControlMerchandiseAttribute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMerchandiseAttribute.Location = new System.Drawing.Point(0, 0);
            this.tabControlMerchandiseAttribute.Name = "tabControlMerchandiseAttribute";
            this.tabControlMerchandiseAttribute.SelectedIndex = 0;
            this.tabControlMerchandiseAttribute.Size = new System.Drawing.Size(636, 186);
            this.tabControlMerchandiseAttribute.TabIndex = 0;
            // 
            // tabPageAttribute
            // 
            this.tabPageAttribute.Controls.Add(this.labelUnit);
            this.tabPageAttribute.Controls.Add(this.comboBoxUnit);
            this.tabPageAttribute.Controls.Add(this.buttonManageUnit);
            this.tabPageAttribute.Controls.Add(this.labelSize);
            this.tabPageAttribute.Controls.Add(this.comboBoxSize);
            this.tabPageAttribute.Controls.Add(this.buttonManageSize);
            this.tabPageAttribute.Controls.Add(this.labelColor);
            this.tabPageAttribute.Controls.Add(this.comboBoxColor);
            this.tabPageAttribute.Controls.Add(this.buttonManageColor);
            this.tabPageAttribute.Controls.Add(this.labelSpecification);
            this.tabPageAttribute.Controls.Add(this.comboBoxSpecification);
            this.tabPageAttribute.Controls.Add(this.buttonManageSpecification);
            this.tabPageAttribute.Controls.Add(this.labelModel);
            this.tabPageAttribute.Controls.Add(this.comboBoxModel);
            this.tabPageAttribute.Controls.Add(this.buttonManageModel);
            this.tabPageAttribute.Controls.Add(this.labelVendor);
            this.tabPageAttribute.Controls.Add(this.comboBoxVendor);
            this.tabPageAttribute.Controls.Add(this.buttonManageVendor);
            this.tabPageAttribute.Controls.Add(this.labelBand);
            this.tabPageAttribute.Controls.Add(this.comboBoxBand);
            this.tabPageAttribute.Controls.Add(this.buttonManageBand);
            this.tabPageAttribute.Location = new System.Drawing.Point(4, 22);
            this.tabPageAttribute.Name = "tabPageAttribute";
            this.tabPageAttribute.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAttribute.Size = new System.Drawing.Size(628, 160);
            this.tabPageAttribute.TabIndex = 0;
            this.tabPageAttribute.Text = "属性";
            this.tabPageAttribute.UseVisualStyleBackColor = true;
            // 
            // labelUnit
            // 
            this.labelUnit.AutoSize = true;
            this.labelUnit.Location = new System.Drawing.Point(12, 18);
            this.labelUnit.Name = "labelUnit";
            this.labelUnit.TabIndex = 0;
            this.labelUnit.Text = "单位";
            // 
            // comboBoxUnit
            // 
            this.comboBoxUnit.Location = new System.Drawing.Point(72, 14);
            this.comboBoxUnit.Name = "comboBoxUnit";
            this.comboBoxUnit.Size = new System.Drawing.Size(200, 20);
            this.comboBoxUnit.TabIndex = 1;
            this.comboBoxUnit.SelectedIndexChanged += new System.EventHandler(this.comboBoxUnit_SelectedIndexChanged);
            this.comboBoxUnit.TextChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // buttonManageUnit
            // 
            this.buttonManageUnit.Location = new System.Drawing.Point(276, 13);
            this.buttonManageUnit.Name = "buttonManageUnit";
            this.buttonManageUnit.Size = new System.Drawing.Size(28, 22);
            this.buttonManageUnit.TabIndex = 2;
            this.buttonManageUnit.TabStop = false;
            this.buttonManageUnit.Text = "...";
            this.buttonManageUnit.UseVisualStyleBackColor = true;
            this.buttonManageUnit.Click += new System.EventHandler(this.buttonManageUnit_Click);
            // 
            // labelSize
            // 
            this.labelSize.AutoSize = true;
            this.labelSize.Location = new System.Drawing.Point(324, 18);
            this.labelSize.Name = "labelSize";
            this.labelSize.TabIndex = 3;
            this.labelSize.Text = "尺码";
            // 
            // comboBoxSize
            // 
            this.comboBoxSize.Location = new System.Drawing.Point(384, 14);
            this.comboBoxSize.Name = "comboBoxSize";
            this.comboBoxSize.Leave += new System.EventHandler(this.AidCodeItem_Leave);
            this.comboBoxSize.Size = new System.Drawing.Size(200, 20);
            this.comboBoxSize.TabIndex = 4;
            this.comboBoxSize.TextChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // buttonManageSize
            // 
            this.buttonManageSize.Location = new System.Drawing.Point(588, 13);
            this.buttonManageSize.Name = "buttonManageSize";
            this.buttonManageSize.Size = new System.Drawing.Size(28, 22);
            this.buttonManageSize.TabIndex = 5;
            this.buttonManageSize.TabStop = false;
            this.buttonManageSize.Text = "...";
            this.buttonManageSize.UseVisualStyleBackColor = true;
            this.buttonManageSize.Click += new System.EventHandler(this.buttonManageSize_Click);
            // 
            // labelColor
            // 
            this.labelColor.AutoSize = true;
            this.labelColor.Location = new System.Drawing.Point(12, 50);
            this.labelColor.Name = "labelColor";
            this.labelColor.TabIndex = 6;
            this.labelColor.Text = "颜色";
            // 
            // comboBoxColor
            // 
            this.comboBoxColor.Location = new System.Drawing.Point(72, 46);
            this.comboBoxColor.Name = "comboBoxColor";
            this.comboBoxColor.Leave += new System.EventHandler(this.AidCodeItem_Leave);
            this.comboBoxColor.Size = new System.Drawing.Size(200, 20);
            this.comboBoxColor.TabIndex = 7;
            this.comboBoxColor.TextChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // buttonManageColor
            // 
            this.buttonManageColor.Location = new System.Drawing.Point(276, 45);
            this.buttonManageColor.Name = "buttonManageColor";
            this.buttonManageColor.Size = new System.Drawing.Size(28, 22);
            this.buttonManageColor.TabIndex = 8;
            this.buttonManageColor.TabStop = false;
            this.buttonManageColor.Text = "...";
            this.buttonManageColor.UseVisualStyleBackColor = true;
            this.buttonManageColor.Click += new System.EventHandler(this.buttonManageColor_Click);
            // 
            // labelSpecification
            // 
            this.labelSpecification.AutoSize = true;
            this.labelSpecification.Location = new System.Drawing.Point(324, 50);
            this.labelSpecification.Name = "labelSpecification";
            this.labelSpecification.TabIndex = 9;
            this.labelSpecification.Text = "规格";
            // 
            // comboBoxSpecification
            // 
            this.comboBoxSpecification.Location = new System.Drawing.Point(384, 46);
            this.comboBoxSpecification.Name = "comboBoxSpecification";
            this.comboBoxSpecification.Leave += new System.EventHandler(this.AidCodeItem_Leave);
            this.comboBoxSpecification.Size = new System.Drawing.Size(200, 20);
            this.comboBoxSpecification.TabIndex = 10;
            this.comboBoxSpecification.TextChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // buttonManageSpecification
            // 
            this.buttonManageSpecification.Location = new System.Drawing.Point(588, 45);
            this.buttonManageSpecification.Name = "buttonManageSpecification";
            this.buttonManageSpecification.Size = new System.Drawing.Size(28, 22);
            this.buttonManageSpecification.TabIndex = 11;
            this.buttonManageSpecification.TabStop = false;
            this.buttonManageSpecification.Text = "...";
            this.buttonManageSpecification.UseVisualStyleBackColor = true;
            this.buttonManageSpecification.Click += new System.EventHandler(this.buttonManageSpecification_Click);
            // 
            // labelModel
            // 
            this.labelModel.AutoSize = true;
            this.labelModel.Location = new System.Drawing.Point(12, 82);
            this.labelModel.Name = "labelModel";
            this.labelModel.TabIndex = 12;
            this.labelModel.Text = "型号";
            // 
            // comboBoxModel
            // 
            this.comboBoxModel.Location = new System.Drawing.Point(72, 78);
            this.comboBoxModel.Name = "comboBoxModel";
            this.comboBoxModel.Leave += new System.EventHandler(this.AidCodeItem_Leave);
            this.comboBoxModel.Size = new System.Drawing.Size(200, 20);
            this.comboBoxModel.TabIndex = 13;
            this.comboBoxModel.TextChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // buttonManageModel
            // 
            this.buttonManageModel.Location = new System.Drawing.Point(276, 77);
            this.buttonManageModel.Name = "buttonManageModel";
            this.buttonManageModel.Size = new System.Drawing.Size(28, 22);
            this.buttonManageModel.TabIndex = 14;
            this.buttonManageModel.TabStop = false;
            this.buttonManageModel.Text = "...";
            this.buttonManageModel.UseVisualStyleBackColor = true;
            this.buttonManageModel.Click += new System.EventHandler(this.buttonManageModel_Click);
            // 
            // labelVendor
            // 
            this.labelVendor.AutoSize = true;
            this.labelVendor.Location = new System.Drawing.Point(324, 82);
            this.labelVendor.Name = "labelVendor";
            this.labelVendor.TabIndex = 15;
            this.labelVendor.Text = "厂商";
            // 
            // comboBoxVendor
            // 
            this.comboBoxVendor.Location = new System.Drawing.Point(384, 78);
            this.comboBoxVendor.Name = "comboBoxVendor";
            this.comboBoxVendor.Leave += new System.EventHandler(this.AidCodeItem_Leave);
            this.comboBoxVendor.Size = new System.Drawing.Size(200, 20);
            this.comboBoxVendor.TabIndex = 16;
            this.comboBoxVendor.TextChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // buttonManageVendor
            // 
            this.buttonManageVendor.Location = new System.Drawing.Point(588, 77);
            this.buttonManageVendor.Name = "buttonManageVendor";
            this.buttonManageVendor.Size = new System.Drawing.Size(28, 22);
            this.buttonManageVendor.TabIndex = 17;
            this.buttonManageVendor.TabStop = false;
            this.buttonManageVendor.Text = "...";
            this.buttonManageVendor.UseVisualStyleBackColor = true;
            this.buttonManageVendor.Click += new System.EventHandler(this.buttonManageVendor_Click);
            // 
            // labelBand
            // 
            this.labelBand.AutoSize = true;
            this.labelBand.Location = new System.Drawing.Point(12, 114);
            this.labelBand.Name = "labelBand";
            this.labelBand.TabIndex = 18;
            this.labelBand.Text = "品牌";
            // 
            // comboBoxBand
            // 
            this.comboBoxBand.Location = new System.Drawing.Point(72, 110);
            this.comboBoxBand.Name = "comboBoxBand";
            this.comboBoxBand.Leave += new System.EventHandler(this.AidCodeItem_Leave);
            this.comboBoxBand.Size = new System.Drawing.Size(200, 20);
            this.comboBoxBand.TabIndex = 19;
            this.comboBoxBand.TextChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // buttonManageBand
            // 
            this.buttonManageBand.Location = new System.Drawing.Point(276, 109);
            this.buttonManageBand.Name = "buttonManageBand";
            this.buttonManageBand.Size = new System.Drawing.Size(28, 22);
            this.buttonManageBand.TabIndex = 20;
            this.buttonManageBand.TabStop = false;
            this.buttonManageBand.Text = "...";
            this.buttonManageBand.UseVisualStyleBackColor = true;
            this.buttonManageBand.Click += new System.EventHandler(this.buttonManageBand_Click);
            // 
            // tabPageCode
            // 
            this.tabPageCode.Controls.Add(this.labelBarCode);
            this.tabPageCode.Controls.Add(this.textBoxBarCode);
            this.tabPageCode.Controls.Add(this.labelBarCodeTip);
            this.tabPageCode.Controls.Add(this.labelStorageCode);
            this.tabPageCode.Controls.Add(this.textBoxStorageCode);
            this.tabPageCode.Controls.Add(this.labelStorageCodeTip);
            this.tabPageCode.Controls.Add(this.labelAidCode);
            this.tabPageCode.Controls.Add(this.textBoxAidCode);
            this.tabPageCode.Location = new System.Drawing.Point(4, 22);
            this.tabPageCode.Name = "tabPageCode";
            this.tabPageCode.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCode.Size = new System.Drawing.Size(628, 160);
            this.tabPageCode.TabIndex = 1;
            this.tabPageCode.Text = "编码";
            this.tabPageCode.UseVisualStyleBackColor = true;
            // 
            // labelBarCode
            // 
            this.labelBarCode.AutoSize = true;
            this.labelBarCode.Location = new System.Drawing.Point(12, 18);
            this.labelBarCode.Name = "labelBarCode";
            this.labelBarCode.TabIndex = 0;
            this.labelBarCode.Text = "条形码";
            // 
            // textBoxBarCode
            // 
            this.textBoxBarCode.Location = new System.Drawing.Point(72, 14);
            this.textBoxBarCode.Name = "textBoxBarCode";
            this.textBoxBarCode.Size = new System.Drawing.Size(544, 21);
            this.textBoxBarCode.TabIndex = 1;
            this.textBoxBarCode.TextChanged += new System.EventHandler(this.textBoxBarCode_TextChanged);
            this.textBoxBarCode.Enter += new System.EventHandler(this.textBoxBarCode_Enter);
            // 
            // labelBarCodeTip
            // 
            this.labelBarCodeTip.AutoSize = true;
            this.labelBarCodeTip.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelBarCodeTip.Location = new System.Drawing.Point(72, 40);
            this.labelBarCodeTip.Name = "labelBarCodeTip";
            this.labelBarCodeTip.TabIndex = 2;
            // 
            // labelStorageCode
            // 
            this.labelStorageCode.AutoSize = true;
            this.labelStorageCode.Location = new System.Drawing.Point(12, 68);
            this.labelStorageCode.Name = "labelStorageCode";
            this.labelStorageCode.TabIndex = 3;
            this.labelStorageCode.Text = "店内码";
            // 
            // textBoxStorageCode
            // 
            this.textBoxStorageCode.Location = new System.Drawing.Point(72, 64);
            this.textBoxStorageCode.Name = "textBoxStorageCode";
            this.textBoxStorageCode.Size = new System.Drawing.Size(200, 21);
            this.textBoxStorageCode.TabIndex = 4;
            this.textBoxStorageCode.TextChanged += new System.EventHandler(this.textBoxStorageCode_TextChanged);
            this.textBoxStorageCode.Enter += new System.EventHandler(this.textBoxStorageCode_Enter);
            // 
            // labelStorageCodeTip
            // 
            this.labelStorageCodeTip.AutoSize = true;
            this.labelStorageCodeTip.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelStorageCodeTip.Location = new System.Drawing.Point(280, 68);
            this.labelStorageCodeTip.Name = "labelStorageCodeTip";
            this.labelStorageCodeTip.TabIndex = 5;
            // 
            // labelAidCode
            // 
            this.labelAidCode.AutoSize = true;
            this.labelAidCode.Location = new System.Drawing.Point(12, 102);
            this.labelAidCode.Name = "labelAidCode";
            this.labelAidCode.TabIndex = 6;
            this.labelAidCode.Text = "助记码";
            // 
            // textBoxAidCode
            // 
            this.textBoxAidCode.Location = new System.Drawing.Point(72, 98);
            this.textBoxAidCode.Name = "textBoxAidCode";
            this.textBoxAidCode.Size = new System.Drawing.Size(544, 21);
            this.textBoxAidCode.TabIndex = 7;
            this.textBoxAidCode.TextChanged += new System.EventHandler(this.textBoxAidCode_TextChanged);
            this.textBoxAidCode.Enter += new System.EventHandler(this.textBoxAidCode_Enter);
            // 
            // tabPageAlert
            // 
            this.tabPageAlert.Controls.Add(this.checkBoxEnableStorageAlert);
            this.tabPageAlert.Controls.Add(this.labelAlertAmount);
            this.tabPageAlert.Controls.Add(this.textBoxAlertAmount);
            this.tabPageAlert.Controls.Add(this.checkBoxEnableDeadlineAlert);
            this.tabPageAlert.Location = new System.Drawing.Point(4, 22);
            this.tabPageAlert.Name = "tabPageAlert";
            this.tabPageAlert.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAlert.Size = new System.Drawing.Size(628, 160);
            this.tabPageAlert.TabIndex = 2;
            this.tabPageAlert.Text = "库存预警";
            this.tabPageAlert.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnableStorageAlert
            // 
            this.checkBoxEnableStorageAlert.AutoSize = true;
            this.checkBoxEnableStorageAlert.Location = new System.Drawing.Point(12, 16);
            this.checkBoxEnableStorageAlert.Name = "checkBoxEnableStorageAlert";
            this.checkBoxEnableStorageAlert.TabIndex = 0;
            this.checkBoxEnableStorageAlert.Text = "库存数量低于下限时预警";
            this.checkBoxEnableStorageAlert.UseVisualStyleBackColor = true;
            this.checkBoxEnableStorageAlert.CheckStateChanged += new System.EventHandler(this.checkBoxEnableStorageAlert_CheckStateChanged);
            // 
            // labelAlertAmount
            // 
            this.labelAlertAmount.AutoSize = true;
            this.labelAlertAmount.Location = new System.Drawing.Point(30, 48);
            this.labelAlertAmount.Name = "labelAlertAmount";
            this.labelAlertAmount.TabIndex = 1;
            this.labelAlertAmount.Text = "库存数量下限";
            // 
            // textBoxAlertAmount
            // 
            this.textBoxAlertAmount.Enabled = false;
            this.textBoxAlertAmount.Location = new System.Drawing.Point(120, 44);
            this.textBoxAlertAmount.Name = "textBoxAlertAmount";
            this.textBoxAlertAmount.Size = new System.Drawing.Size(120, 21);
            this.textBoxAlertAmount.TabIndex = 2;
            this.textBoxAlertAmount.TextChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // checkBoxEnableDeadlineAlert
            // 
            this.checkBoxEnableDeadlineAlert.AutoSize = true;
            this.checkBoxEnableDeadlineAlert.Location = new System.Drawing.Point(12, 82);
            this.checkBoxEnableDeadlineAlert.Name = "checkBoxEnableDeadlineAlert";
            this.checkBoxEnableDeadlineAlert.TabIndex = 3;
            this.checkBoxEnableDeadlineAlert.Text = "商品临近过期时预警";
            this.checkBoxEnableDeadlineAlert.UseVisualStyleBackColor = true;
            this.checkBoxEnableDeadlineAlert.CheckStateChanged += new System.EventHandler(this.checkBoxEnableDeadlineAlert_CheckStateChanged);
            // 
            // tabPageMember
            // 
            this.tabPageMember.Controls.Add(this.radioButtonIntegral);
            this.tabPageMember.Controls.Add(this.radioButtonNoIntegral);
            this.tabPageMember.Controls.Add(this.labelIntegralPrice);
            this.tabPageMember.Controls.Add(this.textBoxIntegralPrice);
            this.tabPageMember.Controls.Add(this.labelIntegralRate);
            this.tabPageMember.Controls.Add(this.textBoxIntegralRate);
            this.tabPageMember.Location = new System.Drawing.Point(4, 22);
            this.tabPageMember.Name = "tabPageMember";
            this.tabPageMember.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMember.Size = new System.Drawing.Size(628, 160);
            this.tabPageMember.TabIndex = 3;
            this.tabPageMember.Text = "会员";
            this.tabPageMember.UseVisualStyleBackColor = true;
            // 
            // radioButtonIntegral
            // 
            this.radioButtonIntegral.AutoSize = true;
            this.radioButtonIntegral.Location = new System.Drawing.Point(12, 16);
            this.radioButtonIntegral.Name = "radioButtonIntegral";
            this.radioButtonIntegral.TabIndex = 0;
            this.radioButtonIntegral.Text = "积分";
            this.radioButtonIntegral.UseVisualStyleBackColor = true;
            this.radioButtonIntegral.CheckedChanged += new System.EventHandler(this.radioButtonIntegral_CheckedChanged);
            // 
            // radioButtonNoIntegral
            // 
            this.radioButtonNoIntegral.AutoSize = true;
            this.radioButtonNoIntegral.Location = new System.Drawing.Point(100, 16);
            this.radioButtonNoIntegral.Name = "radioButtonNoIntegral";
            this.radioButtonNoIntegral.TabIndex = 1;
            this.radioButtonNoIntegral.Text = "不积分";
            this.radioButtonNoIntegral.UseVisualStyleBackColor = true;
            this.radioButtonNoIntegral.CheckedChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // labelIntegralPrice
            // 
            this.labelIntegralPrice.AutoSize = true;
            this.labelIntegralPrice.Location = new System.Drawing.Point(30, 50);
            this.labelIntegralPrice.Name = "labelIntegralPrice";
            this.labelIntegralPrice.TabIndex = 2;
            this.labelIntegralPrice.Text = "最低积分售价";
            // 
            // textBoxIntegralPrice
            // 
            this.textBoxIntegralPrice.Location = new System.Drawing.Point(120, 46);
            this.textBoxIntegralPrice.Name = "textBoxIntegralPrice";
            this.textBoxIntegralPrice.Size = new System.Drawing.Size(120, 21);
            this.textBoxIntegralPrice.TabIndex = 3;
            this.textBoxIntegralPrice.TextChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // labelIntegralRate
            // 
            this.labelIntegralRate.AutoSize = true;
            this.labelIntegralRate.Location = new System.Drawing.Point(30, 82);
            this.labelIntegralRate.Name = "labelIntegralRate";
            this.labelIntegralRate.TabIndex = 4;
            this.labelIntegralRate.Text = "积分比率";
            // 
            // textBoxIntegralRate
            // 
            this.textBoxIntegralRate.Location = new System.Drawing.Point(120, 78);
            this.textBoxIntegralRate.Name = "textBoxIntegralRate";
            this.textBoxIntegralRate.Size = new System.Drawing.Size(120, 21);
            this.textBoxIntegralRate.TabIndex = 5;
            this.textBoxIntegralRate.TextChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // tabPageWeight
            // 
            this.tabPageWeight.Controls.Add(this.labelWeightSell);
            this.tabPageWeight.Controls.Add(this.checkBoxWeight);
            this.tabPageWeight.Controls.Add(this.labelPLU);
            this.tabPageWeight.Controls.Add(this.textBoxPLU);
            this.tabPageWeight.Controls.Add(this.buttonAutoPLU);
            this.tabPageWeight.Controls.Add(this.buttonPLUValid);
            this.tabPageWeight.Controls.Add(this.labelPLULength);
            this.tabPageWeight.Location = new System.Drawing.Point(4, 22);
            this.tabPageWeight.Name = "tabPageWeight";
            this.tabPageWeight.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWeight.Size = new System.Drawing.Size(628, 160);
            this.tabPageWeight.TabIndex = 4;
            this.tabPageWeight.Text = "称重";
            this.tabPageWeight.UseVisualStyleBackColor = true;
            // 
            // labelWeightSell
            // 
            this.labelWeightSell.AutoSize = true;
            this.labelWeightSell.Location = new System.Drawing.Point(12, 14);
            this.labelWeightSell.Name = "labelWeightSell";
            this.labelWeightSell.TabIndex = 0;
            this.labelWeightSell.Text = "系统尚未开启称重销售功能。";
            // 
            // checkBoxWeight
            // 
            this.checkBoxWeight.AutoSize = true;
            this.checkBoxWeight.Location = new System.Drawing.Point(12, 42);
            this.checkBoxWeight.Name = "checkBoxWeight";
            this.checkBoxWeight.TabIndex = 1;
            this.checkBoxWeight.Text = "称重商品";
            this.checkBoxWeight.UseVisualStyleBackColor = true;
            this.checkBoxWeight.CheckedChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // labelPLU
            // 
            this.labelPLU.AutoSize = true;
            this.labelPLU.Location = new System.Drawing.Point(30, 76);
            this.labelPLU.Name = "labelPLU";
            this.labelPLU.TabIndex = 2;
            this.labelPLU.Text = "称重商品编号（PLU）";
            // 
            // textBoxPLU
            // 
            this.textBoxPLU.Enabled = false;
            this.textBoxPLU.Location = new System.Drawing.Point(160, 72);
            this.textBoxPLU.Name = "textBoxPLU";
            this.textBoxPLU.Size = new System.Drawing.Size(120, 21);
            this.textBoxPLU.TabIndex = 3;
            this.textBoxPLU.TextChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // buttonAutoPLU
            // 
            this.buttonAutoPLU.Enabled = false;
            this.buttonAutoPLU.Location = new System.Drawing.Point(290, 71);
            this.buttonAutoPLU.Name = "buttonAutoPLU";
            this.buttonAutoPLU.Size = new System.Drawing.Size(90, 23);
            this.buttonAutoPLU.TabIndex = 4;
            this.buttonAutoPLU.Text = "自动生成(&C)";
            this.buttonAutoPLU.UseVisualStyleBackColor = true;
            // 
            // buttonPLUValid
            // 
            this.buttonPLUValid.Enabled = false;
            this.buttonPLUValid.Location = new System.Drawing.Point(386, 71);
            this.buttonPLUValid.Name = "buttonPLUValid";
            this.buttonPLUValid.Size = new System.Drawing.Size(90, 23);
            this.buttonPLUValid.TabIndex = 5;
            this.buttonPLUValid.Text = "检查(&V)";
            this.buttonPLUValid.UseVisualStyleBackColor = true;
            // 
            // labelPLULength
            // 
            this.labelPLULength.AutoSize = true;
            this.labelPLULength.Location = new System.Drawing.Point(160, 100);
            this.labelPLULength.Name = "labelPLULength";
            this.labelPLULength.TabIndex = 6;
            // 
            // checkBoxManageSN
            // 
            this.checkBoxManageSN.AutoSize = true;
            this.checkBoxManageSN.Location = new System.Drawing.Point(24, 344);
            this.checkBoxManageSN.Name = "checkBoxManageSN";
            this.checkBoxManageSN.TabIndex = 8;
            this.checkBoxManageSN.Text = "管理序列号";
            this.checkBoxManageSN.UseVisualStyleBackColor = true;
            this.checkBoxManageSN.CheckedChanged += new System.EventHandler(this.checkBoxManageSN_CheckedChanged);
            // 
            // checkBoxServiceMerchandise
            // 
            this.checkBoxServiceMerchandise.AutoSize = true;
            this.checkBoxServiceMerchandise.Location = new System.Drawing.Point(144, 344);
            this.checkBoxServiceMerchandise.Name = "checkBoxServiceMerchandise";
            this.checkBoxServiceMerchandise.TabIndex = 9;
            this.checkBoxServiceMerchandise.Text = "服务类商品";
            this.checkBoxServiceMerchandise.UseVisualStyleBackColor = true;
            this.checkBoxServiceMerchandise.CheckedChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // checkBoxNotSale
            // 
            this.checkBoxNotSale.AutoSize = true;
            this.checkBoxNotSale.Location = new System.Drawing.Point(264, 344);
            this.checkBoxNotSale.Name = "checkBoxNotSale";
            this.checkBoxNotSale.TabIndex = 10;
            this.checkBoxNotSale.Text = "暂不销售";
            this.checkBoxNotSale.UseVisualStyleBackColor = true;
            this.checkBoxNotSale.CheckedChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // groupBoxMemo
            // 
            this.groupBoxMemo.Controls.Add(this.richTextBoxMemo);
            this.groupBoxMemo.Location = new System.Drawing.Point(12, 370);
            this.groupBoxMemo.Name = "groupBoxMemo";
            this.groupBoxMemo.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.groupBoxMemo.Size = new System.Drawing.Size(400, 132);
            this.groupBoxMemo.TabIndex = 11;
            this.groupBoxMemo.TabStop = false;
            this.groupBoxMemo.Text = "说明";
            // 
            // richTextBoxMemo
            // 
            this.richTextBoxMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxMemo.Name = "richTextBoxMemo";
            this.richTextBoxMemo.TabIndex = 0;
            this.richTextBoxMemo.Text = "";
            this.richTextBoxMemo.TextChanged += new System.EventHandler(this.richTextBoxMemo_TextChanged);
            this.richTextBoxMemo.Enter += new System.EventHandler(this.richTextBoxMemo_Enter);
            // 
            // labelPictureURL
            // 
            this.labelPictureURL.AutoSize = true;
            this.labelPictureURL.Location = new System.Drawing.Point(424, 380);
            this.labelPictureURL.Name = "labelPictureURL";
            this.labelPictureURL.TabIndex = 12;
            this.labelPictureURL.Text = "图片";
            // 
            // textBoxPictureURL
            // 
            this.textBoxPictureURL.Location = new System.Drawing.Point(460, 376);
            this.textBoxPictureURL.Name = "textBoxPictureURL";
            this.textBoxPictureURL.Size = new System.Drawing.Size(154, 21);
            this.textBoxPictureURL.TabIndex = 13;
            this.textBoxPictureURL.TextChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // buttonSelectPicture
            // 
            this.buttonSelectPicture.Location = new System.Drawing.Point(618, 375);
            this.buttonSelectPicture.Name = "buttonSelectPicture";
            this.buttonSelectPicture.Size = new System.Drawing.Size(30, 23);
            this.buttonSelectPicture.TabIndex = 14;
            this.buttonSelectPicture.TabStop = false;
            this.buttonSelectPicture.Text = "...";
            this.buttonSelectPicture.UseVisualStyleBackColor = true;
            // 
            // pictureBoxMerchandise
            // 
            this.pictureBoxMerchandise.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxMerchandise.Location = new System.Drawing.Point(424, 404);
            this.pictureBoxMerchandise.Name = "pictureBoxMerchandise";
            this.pictureBoxMerchandise.Size = new System.Drawing.Size(224, 98);
            this.pictureBoxMerchandise.TabIndex = 15;
            this.pictureBoxMerchandise.TabStop = false;
            // 
            // checkBoxKeepInfo
            // 
            this.checkBoxKeepInfo.AutoSize = true;
            this.checkBoxKeepInfo.Location = new System.Drawing.Point(24, 518);
            this.checkBoxKeepInfo.Name = "checkBoxKeepInfo";
            this.checkBoxKeepInfo.TabIndex = 16;
            this.checkBoxKeepInfo.Text = "保留录入信息";
            this.checkBoxKeepInfo.UseVisualStyleBackColor = true;
            this.checkBoxKeepInfo.CheckedChanged += new System.EventHandler(this.checkBoxKeepInfo_CheckedChanged);
            // 
            // buttonSaveNew
            // 
            this.buttonSaveNew.Location = new System.Drawing.Point(318, 512);
            this.buttonSaveNew.Name = "buttonSaveNew";
            this.buttonSaveNew.Size = new System.Drawing.Size(106, 27);
            this.buttonSaveNew.TabIndex = 17;
            this.buttonSaveNew.Text = "保存并新增(&A)";
            this.buttonSaveNew.UseVisualStyleBackColor = true;
            this.buttonSaveNew.Click += new System.EventHandler(this.buttonSaveNew_Click);
            // 
            // buttonSaveQuit
            // 
            this.buttonSaveQuit.Location = new System.Drawing.Point(430, 512);
            this.buttonSaveQuit.Name = "buttonSaveQuit";
            this.buttonSaveQuit.Size = new System.Drawing.Size(106, 27);
            this.buttonSaveQuit.TabIndex = 18;
            this.buttonSaveQuit.Text = "保存并退出(&S)";
            this.buttonSaveQuit.UseVisualStyleBackColor = true;
            this.buttonSaveQuit.Click += new System.EventHandler(this.buttonSaveQuit_Click);
            // 
            // buttonCancelQuit
            // 
            this.buttonCancelQuit.Location = new System.Drawing.Point(542, 512);
            this.buttonCancelQuit.Name = "buttonCancelQuit";
            this.buttonCancelQuit.Size = new System.Drawing.Size(106, 27);
            this.buttonCancelQuit.TabIndex = 19;
            this.buttonCancelQuit.Text = "放弃并退出(&Q)";
            this.buttonCancelQuit.UseVisualStyleBackColor = true;
            this.buttonCancelQuit.Click += new System.EventHandler(this.buttonCancelQuit_Click);
            // 
            // FormInputMerchandiseInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancelQuit;
            this.ClientSize = new System.Drawing.Size(660, 552);
            this.Controls.Add(this.groupBoxBase);
            this.Controls.Add(this.labelREFCost);
            this.Controls.Add(this.textBoxREFCost);
            this.Controls.Add(this.labelRetailPrice);
            this.Controls.Add(this.textBoxRetailPrice);
            this.Controls.Add(this.labelMinPrice);
            this.Controls.Add(this.textBoxMinPrice);
            this.Controls.Add(this.panelAttribute);
            this.Controls.Add(this.checkBoxManageSN);
            this.Controls.Add(this.checkBoxServiceMerchandise);
            this.Controls.Add(this.checkBoxNotSale);
            this.Controls.Add(this.groupBoxMemo);
            this.Controls.Add(this.labelPictureURL);
            this.Controls.Add(this.textBoxPictureURL);
            this.Controls.Add(this.buttonSelectPicture);
            this.Controls.Add(this.pictureBoxMerchandise);
            this.Controls.Add(this.checkBoxKeepInfo);
            this.Controls.Add(this.buttonSaveNew);
            this.Controls.Add(this.buttonSaveQuit);
            this.Controls.Add(this.buttonCancelQuit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInputMerchandiseInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新增商品基本信息";
            this.Load += new System.EventHandler(this.FormInputMerchandiseInfo_Load);
            this.Activated += new System.EventHandler(this.FormInputMerchandiseInfo_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormInputMerchandiseInfo_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormInputMerchandiseInfo_KeyDown);
            this.groupBoxBase.ResumeLayout(false);
            this.groupBoxBase.PerformLayout();
            this.panelAttribute.ResumeLayout(false);
            this.tabControlMerchandiseAttribute.ResumeLayout(false);
            this.tabPageAttribute.ResumeLayout(false);
            this.tabPageAttribute.PerformLayout();
            this.tabPageCode.ResumeLayout(false);
            this.tabPageCode.PerformLayout();
            this.tabPageAlert.ResumeLayout(false);
            this.tabPageAlert.PerformLayout();
            this.tabPageMember.ResumeLayout(false);
            this.tabPageMember.PerformLayout();
            this.tabPageWeight.ResumeLayout(false);
            this.tabPageWeight.PerformLayout();
            this.groupBoxMemo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMerchandise)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.GroupBox groupBoxBase;
        private System.Windows.Forms.Label labelMerchandiseName;
        private System.Windows.Forms.TextBox textBoxMerchandiseName;
        private System.Windows.Forms.Button buttonCodeList;
        private System.Windows.Forms.Button buttonFindMerchandise;
        private System.Windows.Forms.Label labelMerchandiseCode;
        private System.Windows.Forms.TextBox textBoxMerchandiseCode;
        private System.Windows.Forms.Button buttonCodeList1;
        private System.Windows.Forms.Label labelCategoryFullName;
        private System.Windows.Forms.TextBox textBoxCategoryFullName;
        private System.Windows.Forms.Label labelREFCost;
        private System.Windows.Forms.TextBox textBoxREFCost;
        private System.Windows.Forms.Label labelRetailPrice;
        private System.Windows.Forms.TextBox textBoxRetailPrice;
        private System.Windows.Forms.Label labelMinPrice;
        private System.Windows.Forms.TextBox textBoxMinPrice;
        private System.Windows.Forms.Panel panelAttribute;
        private System.Windows.Forms.TabControl tabControlMerchandiseAttribute;
        private System.Windows.Forms.TabPage tabPageAttribute;
        private System.Windows.Forms.Label labelUnit;
        private System.Windows.Forms.ComboBox comboBoxUnit;
        private System.Windows.Forms.Button buttonManageUnit;
        private System.Windows.Forms.Label labelSize;
        private System.Windows.Forms.ComboBox comboBoxSize;
        private System.Windows.Forms.Button buttonManageSize;
        private System.Windows.Forms.Label labelColor;
        private System.Windows.Forms.ComboBox comboBoxColor;
        private System.Windows.Forms.Button buttonManageColor;
        private System.Windows.Forms.Label labelSpecification;
        private System.Windows.Forms.ComboBox comboBoxSpecification;
        private System.Windows.Forms.Button buttonManageSpecification;
        private System.Windows.Forms.Label labelModel;
        private System.Windows.Forms.ComboBox comboBoxModel;
        private System.Windows.Forms.Button buttonManageModel;
        private System.Windows.Forms.Label labelVendor;
        private System.Windows.Forms.ComboBox comboBoxVendor;
        private System.Windows.Forms.Button buttonManageVendor;
        private System.Windows.Forms.Label labelBand;
        private System.Windows.Forms.ComboBox comboBoxBand;
        private System.Windows.Forms.Button buttonManageBand;
        private System.Windows.Forms.TabPage tabPageCode;
        private System.Windows.Forms.Label labelBarCode;
        private System.Windows.Forms.TextBox textBoxBarCode;
        private System.Windows.Forms.Label labelBarCodeTip;
        private System.Windows.Forms.Label labelStorageCode;
        private System.Windows.Forms.TextBox textBoxStorageCode;
        private System.Windows.Forms.Label labelStorageCodeTip;
        private System.Windows.Forms.Label labelAidCode;
        private System.Windows.Forms.TextBox textBoxAidCode;
        private System.Windows.Forms.TabPage tabPageAlert;
        private System.Windows.Forms.CheckBox checkBoxEnableStorageAlert;
        private System.Windows.Forms.Label labelAlertAmount;
        private System.Windows.Forms.TextBox textBoxAlertAmount;
        private System.Windows.Forms.CheckBox checkBoxEnableDeadlineAlert;
        private System.Windows.Forms.TabPage tabPageMember;
        private System.Windows.Forms.RadioButton radioButtonIntegral;
        private System.Windows.Forms.RadioButton radioButtonNoIntegral;
        private System.Windows.Forms.Label labelIntegralPrice;
        private System.Windows.Forms.TextBox textBoxIntegralPrice;
        private System.Windows.Forms.Label labelIntegralRate;
        private System.Windows.Forms.TextBox textBoxIntegralRate;
        private System.Windows.Forms.TabPage tabPageWeight;
        private System.Windows.Forms.Label labelWeightSell;
        private System.Windows.Forms.CheckBox checkBoxWeight;
        private System.Windows.Forms.Label labelPLU;
        private System.Windows.Forms.TextBox textBoxPLU;
        private System.Windows.Forms.Button buttonAutoPLU;
        private System.Windows.Forms.Button buttonPLUValid;
        private System.Windows.Forms.Label labelPLULength;
        private System.Windows.Forms.CheckBox checkBoxManageSN;
        private System.Windows.Forms.CheckBox checkBoxServiceMerchandise;
        private System.Windows.Forms.CheckBox checkBoxNotSale;
        private System.Windows.Forms.GroupBox groupBoxMemo;
        private System.Windows.Forms.RichTextBox richTextBoxMemo;
        private System.Windows.Forms.Label labelPictureURL;
        private System.Windows.Forms.TextBox textBoxPictureURL;
        private System.Windows.Forms.Button buttonSelectPicture;
        private System.Windows.Forms.PictureBox pictureBoxMerchandise;
        private System.Windows.Forms.CheckBox checkBoxKeepInfo;
        private System.Windows.Forms.Button buttonSaveNew;
        private System.Windows.Forms.Button buttonSaveQuit;
        private System.Windows.Forms.Button buttonCancelQuit;
    }
}
