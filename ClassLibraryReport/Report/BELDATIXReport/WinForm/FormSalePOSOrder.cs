/*
 * Dockable window whose constructor only sets its Name and POS sales ranking caption.
 */
namespace ClassLibraryReport.Report.BELDATIXReport.WinForm
{
    public class FormSalePOSOrder : WinFormsUI.Docking.DockContent
    {
        public FormSalePOSOrder()
        {
            this.Name = "FormSalePOSOrder";
            this.Text = "POS销售排行表";
        }
    }
}
