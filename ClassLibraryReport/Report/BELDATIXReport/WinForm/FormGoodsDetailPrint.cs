/*
 * A docking window whose constructor only sets the window's name and its caption.
 */
namespace ClassLibraryReport.Report.BELDATIXReport.WinForm
{
    public class FormGoodsDetailPrint : WinFormsUI.Docking.DockContent
    {
        public FormGoodsDetailPrint()
        {
            this.Name = "FormGoodsDetailPrint";
            this.Text = "商品进货明细表";
        }
    }
}
