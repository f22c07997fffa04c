/*
 * Asks whether the user wants to manage customers or members, and stores the answer in
 * ClassStaticData.ChoosedBargainerMode as "客户" or "会员". Each button first checks that its menu in
 * ClassStaticData is enabled and shows a refusal message if it is not. The form closes in both
 * cases, so the caller reads the static value after the dialog returns. Escape closes without a
 * choice, and F1 or the title-bar help button opens the help window for the form's title.
 */
#region 命名空间

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using ClassLibraryCommon;

using ClassLibraryData;
using ClassLibraryHelp.Help;

#endregion

namespace ClassLibraryBaseInfo.BargainerInfo
{
    /// <summary>
    /// 窗体FormChooseBargainerMode。
    /// </summary>
    public class FormChooseBargainerMode : System.Windows.Forms.Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// The dialog sets no DialogResult. The choice is passed back only through
        /// ClassStaticData.ChoosedBargainerMode.
        /// </summary>
        private System.Windows.Forms.Button buttonMember;
        private System.Windows.Forms.Button buttonCustom;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Keeps the designer wording, which asks about "客户" or "会员".
        /// </summary>
        public FormChooseBargainerMode()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="isTALREFEN">LQP窗体调用客商窗口</param>
        public FormChooseBargainerMode(bool isTALREFEN)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // This overload only changes the wording to "往来单位". Choosing that button still stores
            // the mode "客户".
            label1.Text = "您需要选择往来单位还是会员？";
            buttonCustom.Text = "往来单位";
        }

        private void FormChooseBargainerMode_Load(object sender, System.EventArgs e)
        {
            // KeyPreview lets the form's KeyDown see Escape and F1 before the focused button does.
            this.KeyPreview = true;
        }

        private void FormChooseBargainerMode_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes without touching ChoosedBargainerMode, so the caller still sees the
            // mode stored before.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            if (e.KeyCode == Keys.F1)
            {//打开相应的帮助文件
                // Handled stops F1 from also reaching the focused control.
                e.Handled = true;
                // The help window is chosen by the trimmed title, which is "请选择" with either
                // constructor.
                ClassLibraryHelp.Help.FormHelp f = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim());
                f.ShowDialog();
                // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
                // disposed here.
                f.Dispose();
            }
        }

        private void buttonCustom_Click(object sender, EventArgs e)
        {
            // The mode is stored only when the matching menu is enabled. The form closes either
            // way, so a refused choice leaves the previous mode as it was.
            if (ClassStaticData.MenuBargainer.Enabled)
            {
                ClassStaticData.ChoosedBargainerMode = "客户";
            }
            else
            {
                ClassStaticData.ShowMessage(this, "您没有使用业务往来单位基本信息管理功能的权限。", "拒绝访问", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            this.Close();
        }

        private void buttonMember_Click(object sender, EventArgs e)
        {
            // This follows the customer button's rule. The member mode is stored only when
            // MenuMemberInfo is enabled, and the form still closes after a refusal.
            if (ClassStaticData.MenuMemberInfo.Enabled)
            {
                ClassStaticData.ChoosedBargainerMode = "会员";
            }
            else
            {
                ClassStaticData.ShowMessage(this, "您没有使用会员基本信息管理功能的权限。", "拒绝访问", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            this.Close();
        }


        /// <summary>
        /// Opens the same help window as F1, chosen by the same trimmed title.
        /// </summary>
        private void FormChooseBargainerMode_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling stops the title-bar "?" button from entering pointer-help mode, and the
            // help window opens instead.
            e.Cancel = true;
            ClassLibraryHelp.Help.FormHelp f = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim());
            f.ShowDialog();
            f.Dispose();
        }
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChooseBargainerMode));
            this.buttonMember = new System.Windows.Forms.Button();
            this.buttonCustom = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonMember
            // 
            this.buttonMember.Location = new System.Drawing.Point(145, 37);
            this.buttonMember.Name = "buttonMember";
            this.buttonMember.Size = new System.Drawing.Size(75, 23);
            this.buttonMember.TabIndex = 5;
            this.buttonMember.Text = "会员";
            this.buttonMember.Click += new System.EventHandler(this.buttonMember_Click);
            // 
            // buttonCustom
            // 
            this.buttonCustom.Location = new System.Drawing.Point(39, 37);
            this.buttonCustom.Name = "buttonCustom";
            this.buttonCustom.Size = new System.Drawing.Size(75, 23);
            this.buttonCustom.TabIndex = 4;
            this.buttonCustom.Text = "客户";
            this.buttonCustom.Click += new System.EventHandler(this.buttonCustom_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(149, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "您需要管理客户还是会员？";
            // 
            // FormChooseBargainerMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(241, 71);
            this.Controls.Add(this.buttonMember);
            this.Controls.Add(this.buttonCustom);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChooseBargainerMode";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "请选择";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FormChooseBargainerMode_HelpButtonClicked);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormChooseBargainerMode_KeyDown);
            this.Load += new System.EventHandler(this.FormChooseBargainerMode_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
