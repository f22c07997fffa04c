/*
 * Dialog that switches the member management parameter on or off. Load checks Open only when the
 * cached state is exactly "开启", and checks Close for any other value. OK saves "开启" or "关闭"
 * through SaveParameter. Only after a successful save does it update the cached state and mark the
 * member integral rules as not loaded, then close with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryData;

namespace ClassLibraryBaseInfo.Member
{
    /// <summary>
    /// 会员管理基本参数设置：开启或停用会员管理功能（系统参数“会员管理功能”，即 SystemParameter.MemberFunctionState）。
    /// 主窗体只在它为“开启”时打开各会员功能。
    /// </summary>
    public class FormMemberFunctionSetup : System.Windows.Forms.Form
    {
        private RadioButton radioButtonOpen;
        private RadioButton radioButtonClose;
        private Button buttonOK;
        private Button buttonCancel;

        public FormMemberFunctionSetup()
        {
            InitializeComponent();
            this.Name = "FormMemberFunctionSetup";
            this.Text = "会员管理基本参数设置";
        }

        private void InitializeComponent()
        {
            GroupBox group = new GroupBox();
            group.Text = "会员管理功能";
            group.SetBounds(12, 10, 300, 80);
            radioButtonOpen = new RadioButton();
            radioButtonOpen.Name = "radioButtonOpen";
            radioButtonOpen.Text = "开启会员管理功能";
            radioButtonOpen.SetBounds(16, 22, 260, 22);
            radioButtonClose = new RadioButton();
            radioButtonClose.Name = "radioButtonClose";
            radioButtonClose.Text = "停用会员管理功能";
            radioButtonClose.SetBounds(16, 48, 260, 22);
            group.Controls.Add(radioButtonOpen);
            group.Controls.Add(radioButtonClose);
            buttonOK = new Button();
            buttonOK.Name = "buttonOK";
            buttonOK.Text = "确定&S";
            buttonOK.SetBounds(146, 100, 80, 26);
            buttonOK.Click += buttonOK_Click;
            buttonCancel = new Button();
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Text = "取消&C";
            buttonCancel.SetBounds(232, 100, 80, 26);
            buttonCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { group, buttonOK, buttonCancel });
            this.ClientSize = new Size(324, 138);
            this.AcceptButton = buttonOK;
            this.CancelButton = buttonCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += FormMemberFunctionSetup_Load;
        }

        private void FormMemberFunctionSetup_Load(object sender, EventArgs e)
        {
            radioButtonOpen.Checked = ClassStaticData.SystemParameter.MemberFunctionState == "开启";
            // Exactly one button is checked, whatever the stored value was.
            radioButtonClose.Checked = !radioButtonOpen.Checked;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string State = radioButtonOpen.Checked ? "开启" : "关闭";
            string ErrorMessage = "";
            if (ClassStaticData.SystemParameter.SaveParameter("会员管理功能", State, ref ErrorMessage))
            {
                // The cache changes only after the save succeeds, so a failed save leaves memory
                // and storage in agreement.
                ClassStaticData.SystemParameter.MemberFunctionState = State;
                ClassStaticData.MemberBaseInfo.IntegralRuleLoaded = false;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                ClassStaticData.ShowMessage(this, ErrorMessage, "保存会员管理基本参数失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
