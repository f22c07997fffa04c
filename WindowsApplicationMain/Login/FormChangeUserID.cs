/*
 * Dialog captioned for changing the merchant name. Its only control is a close button; as the
 * Cancel button with DialogResult.Cancel, it dismisses the dialog by click or Esc.
 */
using System.Windows.Forms;

namespace WindowsApplicationMain.Login
{
    public class FormChangeUserID : Form
    {
        public FormChangeUserID()
        {
            this.Name = "FormChangeUserID";
            this.Text = "修改商户名称";
            Button buttonClose = new Button();
            buttonClose.Text = "关闭";
            buttonClose.DialogResult = DialogResult.Cancel;
            this.Controls.Add(buttonClose);
            this.CancelButton = buttonClose;
        }
    }
}
