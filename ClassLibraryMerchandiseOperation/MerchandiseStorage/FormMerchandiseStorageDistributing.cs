/*
 * Ordinary, non-docking form for stock distribution; its constructor only sets the form name and
 * caption.
 */
namespace ClassLibraryMerchandiseOperation.MerchandiseStorage
{
    public class FormMerchandiseStorageDistributing : System.Windows.Forms.Form
    {
        public FormMerchandiseStorageDistributing(bool hideCost)
        {
            this.Name = "FormMerchandiseStorageDistributing";
            this.Text = "库存分布";
        }
    }
}
