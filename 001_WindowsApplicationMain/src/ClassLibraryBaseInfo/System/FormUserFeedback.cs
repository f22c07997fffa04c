using System.Windows.Forms;

namespace ClassLibraryBaseInfo.System
{
    public class FormUserFeedback : Form
    {
        public bool IsQuit = false;

        public FormUserFeedback()
        {
            this.Name = "FormUserFeedback";
            this.Text = "用户反馈";
            Button buttonClose = new Button();
            buttonClose.Text = "关闭";
            buttonClose.DialogResult = DialogResult.Cancel;
            this.Controls.Add(buttonClose);
            this.CancelButton = buttonClose;
        }
    }
}
