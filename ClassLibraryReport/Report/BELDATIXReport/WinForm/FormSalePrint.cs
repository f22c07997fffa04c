/*
 * Dockable window whose constructor only sets its Name and product sales summary caption.
 */
namespace ClassLibraryReport.Report.BELDATIXReport.WinForm
{
    public class FormSalePrint : WinFormsUI.Docking.DockContent
    {
        public FormSalePrint()
        {
            this.Name = "FormSalePrint";
            this.Text = "商品销售汇总表";
        }
    }
}
