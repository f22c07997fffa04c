/*
 * Dialog that edits one merchandise line of a stock or stock-return bill held in
 * ClassStaticData.Stock.StockDetail at OperatingStockRow. When OperatingNumberRow is set, the load
 * fills the fields from the existing line, and the TextChanged and Leave handlers keep price,
 * amount and money consistent. buttonOK_Click validates with CheckData, writes the line with Add
 * or Update on the shared ClassStockDetail, then notifies the parent FormInputStock. Staff without
 * cost permission never see prices, and for them protectedPrice is what gets saved.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryCommon;

namespace ClassLibraryMerchandiseOperation.Stock
{
    /// <summary>
    /// 输入或修改进货单中的一条商品信息，经 FormInputStock 的 AddDS、UpdateDS、SetMoneyText
    /// 通知父窗口。退货的数量和金额以负数保存，单价为正。序列号以“\A\B\”保存。
    /// </summary>
    public class FormInputStockDetail : Form
    {
        /// <summary>
        /// Receives AddDS, UpdateDS and SetMoneyText after a line is saved.
        /// </summary>
        private FormInputStock ParentWindow;
        private string OperatingStockID = "";
        /// <summary>
        /// 进货单在 ClassStaticData.Stock.StockDetail 中的行号。
        /// </summary>
        private int OperatingStockRow = -1;
        /// <summary>
        /// 单内序号，-1 表示新增商品。
        /// </summary>
        private int OperatingNumber = -1;
        /// <summary>
        /// 该商品在 StockDetailListDS.Tables[0] 中的行号，-1 表示新增商品。
        /// </summary>
        private int OperatingNumberRow = -1;
        /// <summary>
        /// Switches the captions to return wording and makes buttonOK_Click store amount and money
        /// as negatives.
        /// </summary>
        private bool IsReturn = false;

        private string MerchandiseID = "";
        private string MerchandiseName = "";
        private decimal protectedPrice = 0; //无查看成本权限时的进货单价

        private Label labelMerchandise;
        private TextBox textBoxMerchandise;
        private Button buttonChooseMerchandise;
        private Label labelUnit;
        private TextBox textBoxUnit;
        private Label labelWarehouse;
        private ComboBox comboBoxWarehouse;
        private Label labelPrice;
        private TextBox textBoxPrice;
        private Label labelAmount;
        private TextBox textBoxAmount;
        private Label labelMoney;
        private TextBox textBoxMoney;
        private Label labelSerialNumbers;
        private TextBox textBoxSerialNumbers;
        private Label labelDateOfExpiry;
        private DateTimePicker dateTimePickerDateOfExpiry;
        private Button buttonOK;
        private Button buttonCancel;

        public FormInputStockDetail(FormInputStock ISW, string StockID, int StockRow, int Number, int NumberRow, bool isReturn)
        {
            ParentWindow = ISW;
            OperatingStockID = StockID;
            OperatingStockRow = StockRow;
            OperatingNumber = Number;
            OperatingNumberRow = NumberRow;
            IsReturn = isReturn;
            InitializeComponent();
            this.Text = (Number == -1 ? "新增" : "修改") + (isReturn ? "退货商品" : "进货商品");
        }

        private void InitializeComponent()
        {
            labelMerchandise = NewLabel("商品名称或编号：", 12);
            textBoxMerchandise = NewTextBox("textBoxMerchandise", 12, 260);
            textBoxMerchandise.Leave += new EventHandler(textBoxMerchandise_Leave);
            buttonChooseMerchandise = new Button();
            buttonChooseMerchandise.Name = "buttonChooseMerchandise";
            buttonChooseMerchandise.Text = "...";
            buttonChooseMerchandise.SetBounds(395, 11, 30, 23);
            buttonChooseMerchandise.Click += new EventHandler(buttonChooseMerchandise_Click);
            labelUnit = NewLabel("计量单位：", 42);
            textBoxUnit = NewTextBox("textBoxUnit", 42, 120);
            textBoxUnit.ReadOnly = true;
            textBoxUnit.TabStop = false;
            labelWarehouse = NewLabel(IsReturn ? "出库仓库：" : "入库仓库：", 72);
            comboBoxWarehouse = new ComboBox();
            comboBoxWarehouse.Name = "comboBoxWarehouse";
            comboBoxWarehouse.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxWarehouse.SetBounds(130, 72, 260, 21);
            labelPrice = NewLabel(IsReturn ? "退货单价：" : "进货单价：", 102);
            textBoxPrice = NewTextBox("textBoxPrice", 102, 120);
            textBoxPrice.TextChanged += new EventHandler(textBoxPriceOrAmount_TextChanged);
            labelAmount = NewLabel(IsReturn ? "退货数量：" : "进货数量：", 132);
            textBoxAmount = NewTextBox("textBoxAmount", 132, 120);
            textBoxAmount.TextChanged += new EventHandler(textBoxPriceOrAmount_TextChanged);
            labelMoney = NewLabel("金额：", 162);
            textBoxMoney = NewTextBox("textBoxMoney", 162, 120);
            textBoxMoney.Leave += new EventHandler(textBoxMoney_Leave);
            labelSerialNumbers = NewLabel("序列号：", 192);
            textBoxSerialNumbers = NewTextBox("textBoxSerialNumbers", 192, 260);
            labelDateOfExpiry = NewLabel("到期日期：", 222);
            dateTimePickerDateOfExpiry = new DateTimePicker();
            dateTimePickerDateOfExpiry.Name = "dateTimePickerDateOfExpiry";
            dateTimePickerDateOfExpiry.Format = DateTimePickerFormat.Custom;
            dateTimePickerDateOfExpiry.CustomFormat = "yyyy-MM-dd";
            dateTimePickerDateOfExpiry.ShowCheckBox = true;
            dateTimePickerDateOfExpiry.Checked = false;
            dateTimePickerDateOfExpiry.SetBounds(130, 222, 140, 21);
            buttonOK = new Button();
            buttonOK.Name = "buttonOK";
            buttonOK.Text = "确定(&O)";
            buttonOK.SetBounds(230, 262, 90, 27);
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel = new Button();
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Text = "取消(&C)";
            buttonCancel.SetBounds(330, 262, 90, 27);
            buttonCancel.DialogResult = DialogResult.Cancel;

            this.Controls.AddRange(new Control[] { labelMerchandise, textBoxMerchandise, buttonChooseMerchandise, labelUnit, textBoxUnit,
                labelWarehouse, comboBoxWarehouse, labelPrice, textBoxPrice, labelAmount, textBoxAmount, labelMoney, textBoxMoney,
                labelSerialNumbers, textBoxSerialNumbers, labelDateOfExpiry, dateTimePickerDateOfExpiry, buttonOK, buttonCancel });
            this.AcceptButton = buttonOK;
            this.CancelButton = buttonCancel;
            this.ClientSize = new System.Drawing.Size(440, 302);
            this.Font = new System.Drawing.Font("宋体", 9F);
            this.Name = "FormInputStockDetail";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(FormInputStockDetail_Load);
        }

        /// <summary>
        /// Places a right-aligned caption in the left column at the given top; NewTextBox places
        /// the matching input at x 130 on the same row.
        /// </summary>
        private Label NewLabel(string text, int top)
        {
            Label label = new Label();
            label.Text = text;
            label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label.SetBounds(8, top, 120, 21);
            return label;
        }

        private TextBox NewTextBox(string name, int top, int width)
        {
            TextBox textBox = new TextBox();
            textBox.Name = name;
            textBox.SetBounds(130, top, width, 21);
            return textBox;
        }

        /// <summary>
        /// The shared detail object of the bill being edited; OperatingStockRow must be a valid
        /// index into ClassStaticData.Stock.StockDetail.
        /// </summary>
        private ClassLibraryOperation.Stock.ClassStockDetail StockDetail
        {
            get { return (ClassLibraryOperation.Stock.ClassStockDetail)ClassStaticData.Stock.StockDetail[OperatingStockRow]; }
        }

        private void FormInputStockDetail_Load(object sender, EventArgs e)
        {
            string ErrorMessage = "";
            // A failed merchandise load only warns, and the dialog goes on loading.
            if (!ClassStaticData.MerchandiseInfo.MerchandiseListLoadIncremental(ClassStaticData.LocalCacheConnectionString, "是", ref ErrorMessage))
            {
                ClassStaticData.ShowMessage(this, ErrorMessage + "错误代码：0503160001。装载商品基本信息列表失败。", "装载数据失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            if (ClassStaticData.Warehouse.Load(ref ErrorMessage))
            {
                ClassStaticData.Warehouse.FillComboBox(ref comboBoxWarehouse);
                // CheckData rejects index 0, so when the list holds exactly one entry besides it
                // (2 items), that entry is preselected; otherwise the user must pick one.
                comboBoxWarehouse.SelectedIndex = comboBoxWarehouse.Items.Count == 2 ? 1 : 0;
            }
            else
            {
                ClassStaticData.ShowMessage(this, ErrorMessage + "错误代码：0503160002。装载仓库信息列表失败。", "装载数据失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            if (OperatingNumberRow >= 0)
            {
                DataRow row = StockDetail.StockDetailListDS.Tables[0].Rows[OperatingNumberRow];
                MerchandiseID = row["商品内码"].ToString();
                MerchandiseName = row["商品名称"].ToString();
                textBoxMerchandise.Text = MerchandiseName;
                textBoxUnit.Text = row["计量单位"].ToString();
                ClassData.SetText(ref comboBoxWarehouse, row["仓库"].ToString());
                protectedPrice = Convert.ToDecimal(row["进货单价"]);
                // Returns are stored negative, so amount and money are shown as absolute values,
                // e.g. -4 shows as 4. Amount is filled before price so that the price's
                // TextChanged can compute money from both.
                textBoxAmount.Text = Math.Abs(Convert.ToDecimal(row["进货数量"])).ToString("0.######");
                textBoxPrice.Text = protectedPrice.ToString("0.00####");
                // Money is set last, so the stored figure replaces the product the TextChanged
                // handler just computed, which can differ by rounding.
                textBoxMoney.Text = Math.Abs(Convert.ToDecimal(row["金额"])).ToString("0.00####");
                // Stored serial numbers such as \A\B\ become the editable text "A B".
                textBoxSerialNumbers.Text = row["序列号"].ToString().Trim('\\').Replace("\\", " ");
                DateTime expiry;
                if (DateTime.TryParse(row["到期日期"].ToString(), out expiry))
                {
                    dateTimePickerDateOfExpiry.Value = expiry;
                    dateTimePickerDateOfExpiry.Checked = true;
                }
            }
            // Placeholder text overwrites the loaded price, and the TextChanged handler returns
            // early without permission, so it never tries to multiply the placeholder.
            // protectedPrice still holds the real price for saving.
            if (!ClassStaticData.currentStaffViewCostPermission)
            {
                textBoxPrice.Text = "受保护数据";
                textBoxPrice.Enabled = false;
                textBoxMoney.Text = "受保护数据";
                textBoxMoney.Enabled = false;
            }
        }

        /// <summary>
        /// 把选中的商品填入：名称、计量单位，新增时进货单价取参考进价。
        /// </summary>
        private bool SetMerchandise(DataRow row)
        {
            // Null means the lookup found nothing; textBoxMerchandise_Leave then treats the input
            // as invalid.
            if (row == null)
                return false;
            MerchandiseID = row["商品内码"].ToString();
            MerchandiseName = row["商品名称"].ToString();
            textBoxMerchandise.Text = MerchandiseName;
            textBoxUnit.Text = row["计量单位"].ToString();
            // protectedPrice always switches to the reference price, but the visible price is only
            // filled when it is empty, so a price the user already typed is kept.
            protectedPrice = Convert.ToDecimal(row["参考进价"]);
            if (ClassStaticData.currentStaffViewCostPermission && textBoxPrice.Text.Trim() == "")
                textBoxPrice.Text = protectedPrice.ToString("0.00####");
            return true;
        }

        private void textBoxMerchandise_Leave(object sender, EventArgs e)
        {
            string text = textBoxMerchandise.Text.Trim();
            if (text == "" || text == MerchandiseName)
                return;
            // On a failed lookup the selection is cleared and focus returns to the box.
            if (!SetMerchandise(ClassStaticData.MerchandiseInfo.MerchandiseListDecode(text, false)))
            {
                MerchandiseID = "";
                MerchandiseName = "";
                textBoxUnit.Text = "";
                ClassStaticData.ShowMessage(this, "您输入的商品名称或编码无效，请您重新选择或输入。", "商品名称或编码无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                textBoxMerchandise.SelectAll();
                textBoxMerchandise.Focus();
            }
        }

        private void buttonChooseMerchandise_Click(object sender, EventArgs e)
        {
            // Cleared first so that a choice left over from an earlier dialog is not taken as this
            // one's.
            ClassStaticData.ChoosedMerchandiseID = "";
            var f = new ClassLibraryBaseInfo.MerchandiseInfo.FormChooseMerchandiseInTree("", "");
            f.ShowDialog(this);
            // 选择窗口装载了商品列表（在其中新增的商品也已在列表中）
            if (ClassStaticData.ChoosedMerchandiseID != "")
            {
                DataRow[] rows = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Select("商品内码=" + ClassStaticData.ChoosedMerchandiseID);
                if (rows.Length > 0)
                    SetMerchandise(rows[0]);
            }
        }

        /// <summary>
        /// 金额随单价和数量变化。
        /// </summary>
        private void textBoxPriceOrAmount_TextChanged(object sender, EventArgs e)
        {
            // Without cost permission, money and price hold placeholder text, so nothing is
            // computed.
            if (!ClassStaticData.currentStaffViewCostPermission)
                return;
            // Example: price 2.5 and amount 4 give money 10.00; invalid input in either box leaves
            // money unchanged.
            if (ClassData.IsValidNumber(textBoxPrice.Text.Trim(), true) && ClassData.IsValidNumber(textBoxAmount.Text.Trim(), true))
                textBoxMoney.Text = Math.Round(decimal.Parse(textBoxPrice.Text.Trim()) * decimal.Parse(textBoxAmount.Text.Trim()), 6).ToString("0.00####");
        }

        /// <summary>
        /// 输入金额后，单价由金额和数量算出。
        /// </summary>
        private void textBoxMoney_Leave(object sender, EventArgs e)
        {
            if (ClassData.IsValidNumber(textBoxMoney.Text.Trim(), true) && ClassData.IsValidNumber(textBoxAmount.Text.Trim(), true))
            {
                decimal amount = decimal.Parse(textBoxAmount.Text.Trim());
                decimal money = decimal.Parse(textBoxMoney.Text.Trim());
                // Price is only recomputed when money no longer matches price times amount, and
                // never for a zero amount, which would divide by zero. An empty price counts as 0.
                if (amount != 0 && Math.Round(decimal.Parse(textBoxPrice.Text.Trim() == "" ? "0" : textBoxPrice.Text.Trim()) * amount, 6) != money)
                {
                    // Setting the price fires TextChanged, which overwrites money with price times
                    // amount, so the typed money is saved and restored. Example: money 10 and
                    // amount 3 give price 3.333333, whose product 9.999999 would otherwise replace
                    // the 10.
                    string moneyText = textBoxMoney.Text;
                    textBoxPrice.Text = Math.Round(money / amount, 6).ToString("0.00####");
                    textBoxMoney.Text = moneyText;
                }
            }
        }

        /// <summary>
        /// Collects every problem into one message, one line each; an empty result means the input
        /// can be saved.
        /// </summary>
        private string CheckData()
        {
            string message = "";
            if (MerchandiseID == "")
                message += "请输入或选择商品。\n";
            if (comboBoxWarehouse.SelectedIndex <= 0)
                message += "请选择仓库。\n";
            if (!ClassData.IsValidNumber(textBoxAmount.Text.Trim(), true) || decimal.Parse(textBoxAmount.Text.Trim()) == 0)
                message += "“数量”必须为大于零的数字。\n";
            // Price and money are only checked with cost permission, since otherwise they show
            // placeholder text and protectedPrice is used.
            if (ClassStaticData.currentStaffViewCostPermission)
            {
                if (!ClassData.IsValidNumber(textBoxPrice.Text.Trim(), true))
                    message += "“单价”必须为不小于零的数字。\n";
                if (!ClassData.IsValidNumber(textBoxMoney.Text.Trim(), true))
                    message += "“金额”必须为不小于零的数字。\n";
            }
            ClassData.CheckStringLength(textBoxSerialNumbers.Text.Trim(), 2000, "序列号", ref message);
            return message;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Moving focus to OK first runs the pending Leave handler of the box being edited,
            // such as the merchandise lookup or the price recomputation from money. If that
            // handler moves focus back, as the lookup does on invalid input, OK is not focused and
            // saving stops.
            this.buttonOK.Focus();
            if (!buttonOK.Focused)
                return;
            string message = CheckData();
            if (message != "")
            {
                ClassStaticData.ShowMessage(this, message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            decimal amount = decimal.Parse(textBoxAmount.Text.Trim());
            // Without cost permission the price is protectedPrice and money is its product with
            // the amount, e.g. 2.5 × 4 = 10.
            decimal price = protectedPrice;
            decimal money = Math.Round(price * amount, 6);
            if (ClassStaticData.currentStaffViewCostPermission)
            {
                price = decimal.Parse(textBoxPrice.Text.Trim());
                money = decimal.Parse(textBoxMoney.Text.Trim());
            }
            if (IsReturn)
            {
                // Returns are saved with negative amount and money while the price stays positive,
                // e.g. amount 4 and money 10 become -4 and -10.
                amount = -amount;
                money = -money;
            }
            string serials = "";
            // Serial numbers may be separated by spaces, commas, Chinese commas, semicolons or
            // backslashes, and empty pieces are dropped. So "A, B" becomes \A\B\ and no input
            // becomes an empty string.
            string[] parts = textBoxSerialNumbers.Text.Split(new char[] { ' ', ',', '，', ';', '\\' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length > 0)
                serials = "\\" + string.Join("\\", parts) + "\\";
            string expiry = dateTimePickerDateOfExpiry.Checked ? dateTimePickerDateOfExpiry.Value.ToString("yyyy-MM-dd") : "";
            string unit = textBoxUnit.Text;
            string warehouse = comboBoxWarehouse.Text;
            string ErrorMessage = "";
            ClassLibraryOperation.Stock.ClassStockDetail detail = StockDetail;
            if (OperatingNumber == -1)
            {
                // A new line takes the next sequence number after the current row count, e.g. 3
                // lines give number 4, and the parent is told which number to add.
                int number = detail.RowCount + 1;
                if (detail.Add(number, MerchandiseID, MerchandiseName, unit, price, amount, money, warehouse, serials, expiry, ref ErrorMessage))
                {
                    ParentWindow.AddDS(number);
                }
                else
                {
                    ClassStaticData.ShowMessage(this, ErrorMessage + "错误代码：0503160003。保存进货商品失败。", "保存失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            else
            {
                if (detail.Update(OperatingNumber, MerchandiseID, MerchandiseName, unit, price, amount, money, warehouse, serials, expiry, ref ErrorMessage))
                {
                    ParentWindow.UpdateDS(OperatingNumber);
                }
                else
                {
                    ClassStaticData.ShowMessage(this, ErrorMessage + "错误代码：0503160004。保存进货商品失败。", "保存失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            // The bill total is shown without sign and with two decimals, so a return bill
            // totalling -10 shows as 10.00.
            ParentWindow.SetMoneyText(Math.Abs(detail.TotalMoney()).ToString("0.00"));
            this.DialogResult = DialogResult.OK;
            Close();
        }
    }
}
