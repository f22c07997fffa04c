/*
 * A docking window whose constructor only sets its name and its caption.
 */
namespace ClassLibraryReport.Report.BELDATIXReport.WinForm
{
    public class FormGoodsPrint : WinFormsUI.Docking.DockContent
    {
        public FormGoodsPrint()
        {
            this.Name = "FormGoodsPrint";
            this.Text = "商品进货汇总表";
        }
    }
}
