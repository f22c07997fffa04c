/*
 * A docking window whose constructor only sets the window's name and its caption.
 */
namespace ClassLibraryPOS.POS
{
    public class FormPOSHandOverCashAccount : WinFormsUI.Docking.DockContent
    {
        public FormPOSHandOverCashAccount()
        {
            this.Name = "FormPOSHandOverCashAccount";
            this.Text = "POS结营业款管理";
        }
    }
}
