/*
 * Dockable window with no content; the constructor only assigns its control name and stock-alert
 * report title.
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormMerchandiseStorageAlert : WinFormsUI.Docking.DockContent
    {
        public FormMerchandiseStorageAlert()
        {
            this.Name = "FormMerchandiseStorageAlert";
            this.Text = "库存预警表";
        }
    }
}
