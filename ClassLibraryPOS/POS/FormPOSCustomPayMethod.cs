/*
 * A docking window whose constructor takes a mode string and sets its name and caption.
 */
namespace ClassLibraryPOS.POS
{
    public class FormPOSCustomPayMethod : WinFormsUI.Docking.DockContent
    {
        public FormPOSCustomPayMethod(string Mode)
        {
            this.Name = "FormPOSCustomPayMethod";
            this.Text = "收款机(POS)结算方式";
        }
    }
}
