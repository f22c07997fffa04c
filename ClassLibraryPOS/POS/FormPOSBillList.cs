/*
 * A docking window whose constructor only sets its name and its caption.
 */
namespace ClassLibraryPOS.POS
{
    public class FormPOSBillList : WinFormsUI.Docking.DockContent
    {
        public FormPOSBillList()
        {
            this.Name = "FormPOSBillList";
            this.Text = "POS销售单管理";
        }
    }
}
