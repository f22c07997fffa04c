/*
 * Builds four buttons stacked vertically through NewButton. The index passed in sets each button's
 * row and, for 0 to 2, is the mode given to a modal FormBargainerMoneyBookInit. The close button
 * (index 3) gets no click handler. It closes the dialog through DialogResult.Cancel, and as
 * CancelButton it also responds to Esc.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ClassLibraryBaseInfo.BargainerInfo
{
    /// <summary>
    /// 债务初始化：选择初始化供货商的应付账款、客户/会员的应收账款或资金往来单位的借入借出余额，
    /// 打开 FormBargainerMoneyBookInit（模式 0、1、2）。
    /// </summary>
    public class FormChooseInitBook : System.Windows.Forms.Form
    {
        private Button buttonVendor;
        private Button buttonBuyer;
        private Button buttonMoneyBargainer;
        private Button buttonClose;

        public FormChooseInitBook()
        {
            InitializeComponent();
            this.Name = "FormChooseInitBook";
            this.Text = "债务初始化";
        }

        private void InitializeComponent()
        {
            buttonVendor = NewButton("buttonVendor", "供货商应付账款初始化&V", 0);
            buttonBuyer = NewButton("buttonBuyer", "客户/会员应收账款初始化&B", 1);
            buttonMoneyBargainer = NewButton("buttonMoneyBargainer", "资金往来单位借入借出初始化&M", 2);
            buttonClose = NewButton("buttonClose", "关闭&Q", 3);
            buttonClose.DialogResult = DialogResult.Cancel;
            this.CancelButton = buttonClose;
            this.ClientSize = new Size(300, 178);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        private Button NewButton(string name, string text, int runningMode)
        {
            Button b = new Button();
            b.Name = name;
            b.Text = text;
            // Each row is 40 pixels apart. Index 2 gives y = 14 + 80 = 94, and the last button
            // (index 3) spans 134 to 164, inside the 178-pixel client height.
            b.SetBounds(30, 14 + runningMode * 40, 240, 30);
            if (runningMode < 3)
            {
                // The delegate captures this call's own runningMode parameter, so each button
                // opens its own mode.
                b.Click += delegate
                {
                    FormBargainerMoneyBookInit f = new FormBargainerMoneyBookInit(runningMode);
                    f.ShowDialog(this);
                };
            }
            this.Controls.Add(b);
            return b;
        }
    }
}
