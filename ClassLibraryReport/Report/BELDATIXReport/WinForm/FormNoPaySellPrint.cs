/*
 * Dockable window whose constructor only sets its Name and the sales bill list caption.
 */
namespace ClassLibraryReport.Report.BELDATIXReport.WinForm
{
    public class FormNoPaySellPrint : WinFormsUI.Docking.DockContent
    {
        public FormNoPaySellPrint()
        {
            this.Name = "FormNoPaySellPrint";
            this.Text = "销售单列表";
        }
    }
}
