/*
 * Dockable window whose constructor only sets its Name and the warehouse transfer detail report
 * caption.
 */
namespace ClassLibraryReport.Report.BELDATIXReport.WinForm
{
    public class FormOtherStorageDetailPrint : WinFormsUI.Docking.DockContent
    {
        public FormOtherStorageDetailPrint()
        {
            this.Name = "FormOtherStorageDetailPrint";
            this.Text = "仓库调拨明细表";
        }
    }
}
