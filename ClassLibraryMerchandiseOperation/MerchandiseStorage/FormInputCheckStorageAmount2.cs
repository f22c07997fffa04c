/*
 * Records the counted quantity of one item in the stock check open in the parent window.
 * ShowMerchandise loads the per-item state that saving depends on: the current id, its unit, its
 * book balance for this warehouse as of now, and whether the parent already holds a count.
 * buttonSave_Click reads that state, so a save always applies to the item shown last. Enter in the
 * amount box saves, and in scan mode Enter in the item box looks the item up. A replace deletes
 * the parent's entries for the item, then saves a fresh normal entry.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryData;

namespace ClassLibraryMerchandiseOperation.MerchandiseStorage
{
    /// <summary>
    /// 输入一种商品的盘点数量，经 FormInputCheckStorage2 的 SaveCheckStorageDetail 保存。已经盘点过的商品可以累加到
    /// 已盘点数量或替换它。保存后转到列表中的下一个商品（GetNextMerchandise），直到最后一个。
    /// merchandiseID 为 "" 时为扫描模式：输入或扫描商品编码、条形码，列表随之选中该商品（SelectMerchandise），
    /// 保存后等待下一个商品。
    /// </summary>
    public class FormInputCheckStorageAmount2 : Form
    {
        private FormInputCheckStorage2 parentWindow;
        private string checkStorageID = "";
        private string warehouse = "";
        private string merchandiseID = "";
        private string unitName = "";
        private bool scanMode = false;
        private bool merchandiseChecked = false;
        private decimal balanceOnAccount = 0;

        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private TextBox textBoxMerchandise;
        private TextBox textBoxUnit;
        private TextBox textBoxBalance;
        private TextBox textBoxCheckedAmount;
        private TextBox textBoxAmount;
        private RadioButton radioButtonAdd;
        private RadioButton radioButtonReplace;
        private Button buttonSave;
        private Button buttonQuit;

        public FormInputCheckStorageAmount2(FormInputCheckStorage2 parentWindowHandle, string checkStorageID, string warehouse, string merchandiseID, string unitName)
        {
            this.parentWindow = parentWindowHandle;
            this.checkStorageID = checkStorageID;
            this.warehouse = warehouse;
            this.merchandiseID = merchandiseID;
            this.unitName = unitName;
            // Fixed for the form's lifetime; ShowMerchandise later overwrites merchandiseID but
            // never this flag.
            this.scanMode = merchandiseID == "";
            InitializeComponent();
        }

        /// <summary>
        /// Builds five label and text-box rows 30 pixels apart. Rows two to four are read-only
        /// displays without tab stops, and the item box is editable only in scan mode, so otherwise
        /// only the amount box takes input.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.textBoxMerchandise = new TextBox();
            this.textBoxUnit = new TextBox();
            this.textBoxBalance = new TextBox();
            this.textBoxCheckedAmount = new TextBox();
            this.textBoxAmount = new TextBox();
            this.radioButtonAdd = new RadioButton();
            this.radioButtonReplace = new RadioButton();
            this.buttonSave = new Button();
            this.buttonQuit = new Button();
            this.SuspendLayout();

            Label[] Labels = { label1, label2, label3, label4, label5 };
            string[] LabelTexts = { "商品：", "计量单位：", "账面数量：", "已盘点数量：", "盘点数量：" };
            TextBox[] Boxes = { textBoxMerchandise, textBoxUnit, textBoxBalance, textBoxCheckedAmount, textBoxAmount };
            string[] BoxNames = { "textBoxMerchandise", "textBoxUnit", "textBoxBalance", "textBoxCheckedAmount", "textBoxAmount" };
            for (int i = 0; i < Labels.Length; i++)
            {
                Labels[i].AutoSize = true;
                Labels[i].Location = new Point(15, 18 + i * 30);
                Labels[i].Text = LabelTexts[i];
                Boxes[i].Location = new Point(100, 15 + i * 30);
                Boxes[i].Name = BoxNames[i];
                Boxes[i].Size = new Size(300, 21);
                Boxes[i].ReadOnly = i > 0 && i < 4;
                Boxes[i].TabStop = i == 0 || i == 4;
                this.Controls.Add(Labels[i]);
                this.Controls.Add(Boxes[i]);
            }
            this.textBoxMerchandise.ReadOnly = !scanMode;
            this.textBoxMerchandise.KeyDown += new KeyEventHandler(this.textBoxMerchandise_KeyDown);
            this.textBoxAmount.KeyDown += new KeyEventHandler(this.textBoxAmount_KeyDown);

            this.radioButtonAdd.AutoSize = true;
            this.radioButtonAdd.Checked = true;
            this.radioButtonAdd.Location = new Point(100, 165);
            this.radioButtonAdd.Name = "radioButtonAdd";
            this.radioButtonAdd.Text = "累加到已盘点数量(&A)";
            this.radioButtonReplace.AutoSize = true;
            this.radioButtonReplace.Location = new Point(250, 165);
            this.radioButtonReplace.Name = "radioButtonReplace";
            this.radioButtonReplace.Text = "替换已盘点数量(&R)";

            this.buttonSave.Location = new Point(244, 200);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new Size(75, 23);
            this.buttonSave.Text = "保存(&S)";
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            this.buttonQuit.DialogResult = DialogResult.Cancel;
            this.buttonQuit.Location = new Point(325, 200);
            this.buttonQuit.Name = "buttonQuit";
            this.buttonQuit.Size = new Size(75, 23);
            this.buttonQuit.Text = "退出(&Q)";

            this.Controls.Add(this.radioButtonAdd);
            this.Controls.Add(this.radioButtonReplace);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonQuit);
            this.CancelButton = this.buttonQuit;
            this.ClientSize = new Size(420, 238);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInputCheckStorageAmount2";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = scanMode ? "盘点单个商品" : "输入盘点数量";
            this.Load += new EventHandler(this.FormInputCheckStorageAmount2_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FormInputCheckStorageAmount2_Load(object sender, EventArgs e)
        {
            if (scanMode)
            {
                ShowMerchandise("");
                this.ActiveControl = textBoxMerchandise;
            }
            else
            {
                ShowMerchandise(merchandiseID);
            }
        }

        /// <summary>
        /// 显示商品的名称、单位、账面数量（该店铺/仓库现在的库存数量）和已盘点数量。
        /// </summary>
        private void ShowMerchandise(string id)
        {
            // Overwriting merchandiseID here is what ties the next save to the shown item. The
            // amount is cleared so a value typed for the previous item is not reused.
            merchandiseID = id;
            textBoxAmount.Text = "";
            // An empty id clears the displays and disables add and replace, but leaves the item
            // box text for the caller to clear.
            if (id == "")
            {
                textBoxUnit.Text = "";
                textBoxBalance.Text = "";
                textBoxCheckedAmount.Text = "";
                radioButtonAdd.Enabled = false;
                radioButtonReplace.Enabled = false;
                return;
            }
            textBoxMerchandise.Text = ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(id);
            unitName = ClassStaticData.MerchandiseInfo.GetMerchandiseUnit(id);
            textBoxUnit.Text = unitName;
            decimal UnitCost = 0;
            string ErrorString = "";
            // Reset before the lookup so the previous item's balance is not carried over to this
            // one.
            balanceOnAccount = 0;
            if (ClassStaticData.MerchandiseStorage.GetOneMerchandiseStorageBalance(warehouse, id, DateTime.Now, ref UnitCost, ref balanceOnAccount, ref ErrorString))
            {
                // Shows up to six decimals with trailing zeros dropped; for example, 12.500000 is
                // shown as 12.5.
                textBoxBalance.Text = balanceOnAccount.ToString("0.######");
            }
            else
            {
                textBoxBalance.Text = "未能获得商品库存数量";
            }
            // This flag decides both whether add and replace are offered and which save path
            // buttonSave_Click takes.
            merchandiseChecked = parentWindow.MerchandiseChecked(id);
            textBoxCheckedAmount.Text = merchandiseChecked ? parentWindow.GetCurrentCheckedAmount(id).ToString("0.######") : "尚未盘点";
            radioButtonAdd.Enabled = merchandiseChecked;
            radioButtonReplace.Enabled = merchandiseChecked;
            this.ActiveControl = textBoxAmount;
        }

        /// <summary>
        /// 扫描模式：按输入的编码、名称或条形码查找商品，并在盘点列表中选中它。
        /// </summary>
        private bool DecodeMerchandise()
        {
            string ErrorString = "";
            string Text = textBoxMerchandise.Text.Trim();
            if (Text == "")
            {
                ClassStaticData.ShowMessage(this, "请输入或扫描需要盘点的商品的编码或条形码。", "商品无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            // The merchandise list is refreshed incrementally from the local cache before
            // decoding, so the lookup stops if that refresh fails.
            if (!ClassStaticData.MerchandiseInfo.MerchandiseListLoadIncremental(ClassStaticData.LocalCacheConnectionString, "是", ref ErrorString))
            {
                ClassStaticData.ShowMessage(this, ErrorString + "装载商品基本信息列表失败。\n", "装载商品基本信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            DataRow FoundRow = ClassStaticData.MerchandiseInfo.MerchandiseListDecode(Text, false);
            if (FoundRow == null)
            {
                ClassStaticData.ShowMessage(this, "无此商品，请核对后重新输入。", "商品名称或编码无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBoxMerchandise.SelectAll();
                textBoxMerchandise.Focus();
                return false;
            }
            // Service items are refused even though the lookup found them.
            if (FoundRow["服务类商品"].ToString() == "是")
            {
                ClassStaticData.ShowMessage(this, "您输入的商品“" + Text + "”是一种服务类商品，不能对服务类商品进行盘点操作。", "商品无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBoxMerchandise.SelectAll();
                textBoxMerchandise.Focus();
                return false;
            }
            string ID = FoundRow["商品内码"].ToString();
            // The parent selects the item in its list before it is shown here.
            parentWindow.SelectMerchandise(ID);
            ShowMerchandise(ID);
            return true;
        }

        private void textBoxMerchandise_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && scanMode)
            {
                e.Handled = true;
                DecodeMerchandise();
            }
        }

        private void textBoxAmount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                buttonSave_Click(sender, e);
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // In scan mode the item is decoded again in two cases: nothing is loaded yet, or the
            // box no longer shows the loaded item's display name (for example, a new barcode was
            // typed without pressing Enter). The amount is therefore not saved against the
            // previous item.
            if (scanMode && (merchandiseID == "" || textBoxMerchandise.Text.Trim() != ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(merchandiseID)))
            {
                if (!DecodeMerchandise())
                {
                    return;
                }
            }
            string AmountText = textBoxAmount.Text.Trim();
            if (!ClassData.IsValidNumber(AmountText, true))
            {
                ClassStaticData.ShowMessage(this, "盘点数量无效，盘点数量必须是不大于14位的非负数字（不含正负号和小数点，小数点后最多支持6位）。", "盘点数量无效",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBoxAmount.SelectAll();
                textBoxAmount.Focus();
                return;
            }
            decimal Amount = decimal.Parse(AmountText);
            string MerchandiseName = ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(merchandiseID);
            string ErrorString = "";
            bool Saved;
            // Add is used only when a count already exists and the add option is chosen. Otherwise
            // any existing count is deleted first and the amount is saved as a normal entry. For
            // example, with 10 already counted, entering 5 under replace leaves only the new entry
            // of 5.
            if (merchandiseChecked && radioButtonAdd.Checked)
            {
                Saved = parentWindow.SaveCheckStorageDetail("累加", merchandiseID, MerchandiseName, unitName, balanceOnAccount, Amount, ref ErrorString);
            }
            else
            {
                Saved = !merchandiseChecked || parentWindow.DeleteCheckStorageMerchandise(merchandiseID, ref ErrorString);
                if (Saved)
                {
                    Saved = parentWindow.SaveCheckStorageDetail("正常", merchandiseID, MerchandiseName, unitName, balanceOnAccount, Amount, ref ErrorString);
                }
            }
            // On failure the form keeps the item and the typed amount so the user can retry.
            if (!Saved)
            {
                ClassStaticData.ShowMessage(this, ErrorString, "保存盘点数量失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (scanMode)
            {
                textBoxMerchandise.Text = "";
                ShowMerchandise("");
                textBoxMerchandise.Focus();
            }
            else
            {
                // An empty id from the parent means there is no next item, so the window closes.
                string NextMerchandiseID = parentWindow.GetNextMerchandise();
                if (NextMerchandiseID == "")
                {
                    this.Close();
                }
                else
                {
                    ShowMerchandise(NextMerchandiseID);
                }
            }
        }
    }
}
