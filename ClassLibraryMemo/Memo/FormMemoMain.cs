/*
 * A plain form titled 提醒记事 that sets only its name and caption.
 */
namespace ClassLibraryMemo.Memo
{
    public class FormMemoMain : System.Windows.Forms.Form
    {
        public FormMemoMain()
        {
            this.Name = "FormMemoMain";
            this.Text = "提醒记事";
        }
    }
}
