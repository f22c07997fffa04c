/*
 * Dockable window; its constructor only sets the control name and POS payment-method summary
 * caption.
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormPOSBillByPayMethod : WinFormsUI.Docking.DockContent
    {
        public FormPOSBillByPayMethod()
        {
            this.Name = "FormPOSBillByPayMethod";
            this.Text = "POS结算方式汇总表";
        }
    }
}
