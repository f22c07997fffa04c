/*
 * Defines a plain Windows form whose constructor sets only its internal name and its caption.
 */
namespace ClassLibraryBaseInfo.MerchandiseInfo
{
    public class FormPALReason : System.Windows.Forms.Form
    {
        public FormPALReason(string Mode)
        {
            this.Name = "FormPALReason";
            this.Text = "商品盈亏原因";
        }
    }
}
