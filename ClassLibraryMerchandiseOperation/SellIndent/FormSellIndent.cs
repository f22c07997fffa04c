/*
 * Declares an empty docking window titled 销售订货, setting only its name and caption.
 */
namespace ClassLibraryMerchandiseOperation.SellIndent
{
    public class FormSellIndent : WinFormsUI.Docking.DockContent
    {
        public FormSellIndent()
        {
            this.Name = "FormSellIndent";
            this.Text = "销售订货";
        }
    }
}
