/*
 * Dockable report window; the constructor sets only Name, the class name, and the caption
 * 商品类别库存汇总表 (inventory summary by category).
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormStorageTypeSummary : WinFormsUI.Docking.DockContent
    {
        public FormStorageTypeSummary()
        {
            this.Name = "FormStorageTypeSummary";
            this.Text = "商品类别库存汇总表";
        }
    }
}
