/*
 * Declares a plain form that sets only its name and caption.
 */
namespace ClassLibraryBaseInfo.AccountInfo
{
    public class FormBank : System.Windows.Forms.Form
    {
        public FormBank(string Mode)
        {
            this.Name = "FormBank";
            this.Text = "金融机构信息";
        }
    }
}
