/*
 * A plain Windows form whose constructor only sets its name and caption.
 */
namespace ClassLibraryPOS.POS
{
    public class FormPOSMain : System.Windows.Forms.Form
    {
        public FormPOSMain()
        {
            this.Name = "FormPOSMain";
            this.Text = "收款机(POS)";
        }
    }
}
