/*
 * Dockable window whose constructor only sets its Name and POS business detail caption.
 */
namespace ClassLibraryReport.Report.LYZReport.WinForm
{
    public class FrmSalePOSDetail : WinFormsUI.Docking.DockContent
    {
        public FrmSalePOSDetail()
        {
            this.Name = "FrmSalePOSDetail";
            this.Text = "POS营业明细表";
        }
    }
}
