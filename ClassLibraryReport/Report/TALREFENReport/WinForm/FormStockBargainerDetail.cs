/*
 * Dockable report window whose constructor only sets its Name to the class name and its caption to
 * 供货商供货明细表 (supplier delivery detail).
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormStockBargainerDetail : WinFormsUI.Docking.DockContent
    {
        public FormStockBargainerDetail()
        {
            this.Name = "FormStockBargainerDetail";
            this.Text = "供货商供货明细表";
        }
    }
}
