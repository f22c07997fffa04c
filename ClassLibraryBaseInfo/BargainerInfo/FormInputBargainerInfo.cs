/*
 * Dialog that creates a new business partner record or edits an existing one; an empty name passed
 * to the constructor means create. The constructor builds the form from AddRow calls, which stack
 * label and control pairs down the form using the shared RowTop counter, so the final RowTop sets
 * where the buttons go and how tall the form is. On Load, the buyer-level list is filled from
 * ClassStaticData.BuyerLevel. When editing, Load also copies the matching row of
 * ClassStaticData.Bargainer.BargainerListDS into the controls. Save runs CheckData, then calls Add
 * or Update, and only on success sets BargainerName and returns DialogResult.OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryData;

namespace ClassLibraryBaseInfo.BargainerInfo
{
    /// <summary>
    /// 新增（bargainerName 为空）或修改业务往来单位；保存成功时 DialogResult 为 OK，BargainerName 为保存的名称。
    /// 修改时名称不能改。
    /// </summary>
    public class FormInputBargainerInfo : Form
    {
        private FormBargainer ParentWindow;
        /// <summary>
        /// Empty selects add mode; otherwise it is the edited record's name, which locks the name
        /// box on Load and routes Save to Update.
        /// </summary>
        private string OperatingBargainerName = "";
        /// <summary>
        /// Written only after a successful save, so a cancelled or failed dialog leaves it "".
        /// </summary>
        public string BargainerName = "";

        private TextBox textBoxBargainerName;
        private ComboBox comboBoxType;
        private TextBox textBoxAidCode;
        private TextBox textBoxLinkman;
        private TextBox textBoxTel;
        private TextBox textBoxAddress;
        private ComboBox comboBoxBuyerLevel;
        private TextBox textBoxMemo;
        private Button buttonSave;
        private Button buttonCancel;

        public FormInputBargainerInfo(FormBargainer parentWindow, string bargainerName, string bargainerType)
        {
            this.ParentWindow = parentWindow;
            this.OperatingBargainerName = bargainerName;
            InitializeComponent();
            this.Name = "FormInputBargainerInfo";
            this.Text = bargainerName == "" ? "新增业务往来单位" : "修改业务往来单位";
            // IndexOf returns -1 for a type not among the three items, so Math.Max falls back to
            // index 0; for example bargainerType "" selects the first item.
            comboBoxType.SelectedIndex = Math.Max(0, comboBoxType.Items.IndexOf(bargainerType));
        }

        private void InitializeComponent()
        {
            textBoxBargainerName = AddRow("往来单位名称", new TextBox());
            comboBoxType = AddRow("类型", new ComboBox());
            comboBoxType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxType.Items.AddRange(new object[] { "客户", "供货商", "资金往来单位" });
            textBoxAidCode = AddRow("助记码", new TextBox());
            textBoxLinkman = AddRow("负责人", new TextBox());
            textBoxTel = AddRow("联系电话", new TextBox());
            textBoxAddress = AddRow("地址", new TextBox());
            comboBoxBuyerLevel = AddRow("客户等级", new ComboBox());
            comboBoxBuyerLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            textBoxMemo = AddRow("说明", new TextBox());

            buttonSave = new Button();
            buttonSave.Name = "buttonSave";
            buttonSave.Text = "保存&S";
            buttonSave.Click += buttonSave_Click;
            buttonCancel = new Button();
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Text = "取消&C";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonSave.SetBounds(234, RowTop + 6, 80, 26);
            buttonCancel.SetBounds(320, RowTop + 6, 80, 26);
            this.Controls.Add(buttonSave);
            this.Controls.Add(buttonCancel);
            this.ClientSize = new Size(416, RowTop + 44);
            this.CancelButton = buttonCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += FormInputBargainerInfo_Load;
        }

        /// <summary>
        /// Field initializers run before the constructor body, so this is 12 when
        /// InitializeComponent starts; eight rows move it to 252, putting the buttons at 258 and
        /// the client height at 296.
        /// </summary>
        private int RowTop = 12;

        /// <summary>
        /// Puts the label at x 12, three pixels below the control at x 130, then advances RowTop by
        /// 30, so the order of calls is the top-to-bottom order; returns the control with its own
        /// type so the caller can keep it in a typed field.
        /// </summary>
        private T AddRow<T>(string label, T control) where T : Control
        {
            Label l = new Label();
            l.Text = label;
            l.SetBounds(12, RowTop + 3, 110, 20);
            control.SetBounds(130, RowTop, 270, 21);
            this.Controls.Add(l);
            this.Controls.Add(control);
            RowTop += 30;
            return control;
        }

        private void FormInputBargainerInfo_Load(object sender, EventArgs e)
        {
            string ErrorMessage = "";
            // The blank first item lets a partner have no buyer level, and if the level load fails
            // it is the only choice.
            comboBoxBuyerLevel.Items.Add("");
            if (ClassStaticData.BuyerLevel.Load(ref ErrorMessage))
            {
                foreach (DataRow row in ClassStaticData.BuyerLevel.BuyerLevelListDS.Tables[0].Rows)
                    comboBoxBuyerLevel.Items.Add(row["等级名称"].ToString());
            }
            comboBoxBuyerLevel.SelectedIndex = 0;
            if (OperatingBargainerName != "")
            {
                // Copies the first row whose name matches exactly; if no row matches, every field
                // stays empty and the name box stays editable.
                foreach (DataRow row in ClassStaticData.Bargainer.BargainerListDS.Tables[0].Rows)
                {
                    if (row["往来单位名称"].ToString() == OperatingBargainerName)
                    {
                        textBoxBargainerName.Text = OperatingBargainerName;
                        textBoxBargainerName.ReadOnly = true;
                        comboBoxType.SelectedIndex = Math.Max(0, comboBoxType.Items.IndexOf(row["类型"].ToString()));
                        textBoxAidCode.Text = row["助记码"].ToString();
                        textBoxLinkman.Text = row["负责人"].ToString();
                        textBoxTel.Text = row["联系电话"].ToString();
                        // The address box is filled from the column named 邮政地址.
                        textBoxAddress.Text = row["邮政地址"].ToString();
                        ClassData.SetText(ref comboBoxBuyerLevel, row["客户等级"].ToString());
                        textBoxMemo.Text = row["说明"].ToString();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns "" when every check passes, otherwise the heading followed by one line per
        /// problem. The uniqueness and reserved-name checks run only in add mode, because in edit
        /// mode the name box is read-only.
        /// </summary>
        private string CheckData()
        {
            string MessageBoxShow = "请检查以下项目：\n";
            string ErrorMessage = "";
            string NewBargainerName = textBoxBargainerName.Text.Trim();
            if (NewBargainerName == "")
            {
                MessageBoxShow += "“往来单位名称”不能为空。\n";
            }
            else if (OperatingBargainerName == "")
            {
                if (NewBargainerName == "一般往来单位")
                {
                    MessageBoxShow += "“一般往来单位”为系统敏感词汇，禁止使用。\n";
                }
                else
                {
                    string x = ClassStaticData.Bargainer.BargainerNameState(NewBargainerName, ref ErrorMessage);
                    // Only the four listed states block the name; any other state returned,
                    // including "", lets it pass.
                    if (x == "往来单位" || x == "会员")
                        MessageBoxShow += "往来单位名称 “" + NewBargainerName + "” 已经被使用，请您重新输入。\n";
                    else if (x == "往来单位失效" || x == "会员失效")
                        MessageBoxShow += "往来单位名称 “" + NewBargainerName + "” 是一个曾经使用过的名称，请您重新输入。\n";
                }
            }
            // Length errors, and any lookup error from BargainerNameState, collect in ErrorMessage
            // and are appended below.
            ClassData.CheckStringLength(NewBargainerName, 200, "往来单位名称", ref ErrorMessage);
            ClassData.CheckStringLength(textBoxAidCode.Text, 100, "助记码", ref ErrorMessage);
            ClassData.CheckStringLength(textBoxTel.Text, 100, "联系电话", ref ErrorMessage);
            ClassData.CheckStringLength(textBoxAddress.Text, 200, "地址", ref ErrorMessage);
            ClassData.CheckStringLength(textBoxMemo.Text, 200, "说明", ref ErrorMessage);
            MessageBoxShow += ErrorMessage;
            // If nothing was appended the text still equals the bare heading, which is what
            // signals success.
            return MessageBoxShow == "请检查以下项目：\n" ? "" : MessageBoxShow;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // When CheckData passes this variable is "", and it is then reused as the ref buffer
            // for Add or Update errors.
            string ErrorMessage = CheckData();
            if (ErrorMessage != "")
            {
                ClassStaticData.ShowMessage(this, ErrorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string name = textBoxBargainerName.Text.Trim();
            bool saved;
            // In edit mode the read-only name box holds the original name, so Update receives the
            // same key that was loaded.
            if (OperatingBargainerName == "")
                saved = ClassStaticData.Bargainer.Add(name, comboBoxType.Text, textBoxAidCode.Text.Trim(), textBoxLinkman.Text.Trim(), textBoxTel.Text.Trim(),
                    textBoxAddress.Text.Trim(), comboBoxBuyerLevel.Text, textBoxMemo.Text.Trim(), ref ErrorMessage);
            else
                saved = ClassStaticData.Bargainer.Update(name, comboBoxType.Text, textBoxAidCode.Text.Trim(), textBoxLinkman.Text.Trim(), textBoxTel.Text.Trim(),
                    textBoxAddress.Text.Trim(), comboBoxBuyerLevel.Text, textBoxMemo.Text.Trim(), ref ErrorMessage);
            if (saved)
            {
                BargainerName = name;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // Appended after any text Add or Update already wrote, so the specific cause shows
                // above the generic line.
                ErrorMessage += "保存往来单位基本信息失败。\n";
                ClassStaticData.ShowMessage(this, ErrorMessage, "保存往来单位基本信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
