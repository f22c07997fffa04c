/*
 * Dockable window; its constructor only sets the control name and the stock-transfer detail
 * caption.
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormRedeployDetail : WinFormsUI.Docking.DockContent
    {
        public FormRedeployDetail()
        {
            this.Name = "FormRedeployDetail";
            this.Text = "调拨明细表";
        }
    }
}
