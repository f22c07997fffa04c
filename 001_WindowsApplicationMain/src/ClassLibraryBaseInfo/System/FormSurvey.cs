using System.Windows.Forms;

namespace ClassLibraryBaseInfo.System
{
    public class FormSurvey : Form
    {
        public FormSurvey()
        {
            this.Name = "FormSurvey";
            this.Text = "问卷调查";
            Button buttonClose = new Button();
            buttonClose.Text = "关闭";
            buttonClose.DialogResult = DialogResult.Cancel;
            this.Controls.Add(buttonClose);
            this.CancelButton = buttonClose;
        }
    }
}
