/*
 * Dockable window whose constructor only sets its Name and the warehouse transfer summary caption.
 */
namespace ClassLibraryReport.Report.BELDATIXReport.WinForm
{
    public class FormOtherStoragePrint : WinFormsUI.Docking.DockContent
    {
        public FormOtherStoragePrint()
        {
            this.Name = "FormOtherStoragePrint";
            this.Text = "仓库调拨汇总表";
        }
    }
}
