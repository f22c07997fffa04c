/*
 * Declares a docking window with no controls that sets only its name and caption.
 */
namespace ClassLibraryAllLotusMoney
{
    public class FormAllLotusPayment : WinFormsUI.Docking.DockContent
    {
        public FormAllLotusPayment()
        {
            this.Name = "FormAllLotusPayment";
            this.Text = "自助交费";
        }
    }
}
