/*
 * Dialog that adds a buyer level or changes an existing one's name and memo; an empty levelName
 * means add. Load prefills the name from the constructor argument and the memo from
 * ClassStaticData.BuyerLevel's list. Save validates, calls Add or Update, reloads the shared level
 * list, then updates the parent FormBuyerLevel's grid through AddDS or UpdateDS and SelectRow
 * before closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryData;

namespace ClassLibraryBaseInfo.BargainerInfo
{
    /// <summary>
    /// 新增（levelName 为空）或修改客户等级，保存后回调 FormBuyerLevel 的 AddDS/UpdateDS/SelectRow。
    /// 新增的等级排在最后（rowIndex 为当时的行数）。
    /// </summary>
    public class FormInputBuyerLevel : Form
    {
        private FormBuyerLevel ParentWindow;
        private int RowIndex = 0;
        /// <summary>
        /// Empty means add; otherwise it is the old name, used as the Update key, as the UpdateDS
        /// locator and to exempt the level from its own duplicate check.
        /// </summary>
        private string OperatingBuyerLevelName = "";

        private TextBox textBoxBuyerLevelName;
        private TextBox textBoxMemo;
        private Button buttonSave;
        private Button buttonCancel;

        public FormInputBuyerLevel(FormBuyerLevel parentWindow, int rowIndex, string levelName)
        {
            this.ParentWindow = parentWindow;
            this.RowIndex = rowIndex;
            this.OperatingBuyerLevelName = levelName;
            InitializeComponent();
            this.Name = "FormInputBuyerLevel";
            this.Text = levelName == "" ? "新增客户等级" : "修改客户等级";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        private void InitializeComponent()
        {
            Label label1 = new Label();
            label1.Text = "等级名称";
            label1.SetBounds(12, 18, 70, 20);
            textBoxBuyerLevelName = new TextBox();
            textBoxBuyerLevelName.Name = "textBoxBuyerLevelName";
            textBoxBuyerLevelName.SetBounds(90, 15, 250, 21);
            Label label2 = new Label();
            label2.Text = "说明";
            label2.SetBounds(12, 50, 70, 20);
            textBoxMemo = new TextBox();
            textBoxMemo.Name = "textBoxMemo";
            textBoxMemo.SetBounds(90, 47, 250, 21);
            buttonSave = new Button();
            buttonSave.Name = "buttonSave";
            buttonSave.Text = "保存&S";
            buttonSave.SetBounds(174, 84, 80, 26);
            buttonSave.Click += buttonSave_Click;
            buttonCancel = new Button();
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Text = "取消&C";
            buttonCancel.SetBounds(260, 84, 80, 26);
            buttonCancel.DialogResult = DialogResult.Cancel;
            this.ClientSize = new Size(356, 122);
            this.Controls.AddRange(new Control[] { label1, textBoxBuyerLevelName, label2, textBoxMemo, buttonSave, buttonCancel });
            this.AcceptButton = buttonSave;
            this.CancelButton = buttonCancel;
            this.Load += FormInputBuyerLevel_Load;
        }

        private void FormInputBuyerLevel_Load(object sender, EventArgs e)
        {
            if (OperatingBuyerLevelName != "")
            {
                textBoxBuyerLevelName.Text = OperatingBuyerLevelName;
                foreach (System.Data.DataRow row in ClassStaticData.BuyerLevel.BuyerLevelListDS.Tables[0].Rows)
                {
                    if (row["等级名称"].ToString() == OperatingBuyerLevelName)
                    {
                        textBoxMemo.Text = row["说明"].ToString();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns "" when all checks pass, otherwise the heading plus each problem.
        /// </summary>
        private string CheckData()
        {
            string MessageBoxShow = "请检查以下项目：\n";
            string NewName = textBoxBuyerLevelName.Text.Trim();
            if (NewName == "")
            {
                MessageBoxShow += "“等级名称”不能为空。\n";
            }
            else if (NewName.ToUpper() != OperatingBuyerLevelName.ToUpper() && ClassStaticData.BuyerLevel.BuyerLevelExist(NewName))
            {
                MessageBoxShow += "等级名称 “" + NewName + "” 已经存在，请您重新输入。\n";
            }
            string ErrorMessage = "";
            ClassData.CheckStringLength(NewName, 50, "等级名称", ref ErrorMessage);
            ClassData.CheckStringLength(textBoxMemo.Text, 200, "说明", ref ErrorMessage);
            MessageBoxShow += ErrorMessage;
            return MessageBoxShow == "请检查以下项目：\n" ? "" : MessageBoxShow;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            string ErrorMessage = CheckData();
            if (ErrorMessage != "")
            {
                ClassStaticData.ShowMessage(this, ErrorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string NewName = textBoxBuyerLevelName.Text.Trim();
            string Memo = textBoxMemo.Text.Trim();
            if (OperatingBuyerLevelName == "")
            {
                // The && short-circuits, so the list reloads only after Add succeeds; if Add
                // succeeds but Load fails, the code still falls through to the failure message.
                if (ClassStaticData.BuyerLevel.Add(NewName, Memo, ref ErrorMessage) && ClassStaticData.BuyerLevel.Load(ref ErrorMessage))
                {
                    ParentWindow.AddDS(NewName);
                    ParentWindow.SelectRow(NewName);
                    // The parent is informed through the calls above, not through DialogResult,
                    // which this method leaves unset.
                    this.Close();
                    return;
                }
            }
            else
            {
                if (ClassStaticData.BuyerLevel.Update(OperatingBuyerLevelName, NewName, Memo, ref ErrorMessage) && ClassStaticData.BuyerLevel.Load(ref ErrorMessage))
                {
                    // UpdateDS receives the old name to find the row and the new values to write
                    // into it.
                    ParentWindow.UpdateDS(OperatingBuyerLevelName, NewName, Memo);
                    ParentWindow.SelectRow(NewName);
                    this.Close();
                    return;
                }
            }
            // Reached from either branch whenever saving or reloading failed.
            ErrorMessage += "保存客户等级信息失败。\n";
            ClassStaticData.ShowMessage(this, ErrorMessage, "保存客户等级信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
