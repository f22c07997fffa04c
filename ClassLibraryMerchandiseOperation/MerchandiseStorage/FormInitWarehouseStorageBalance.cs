/*
 * Dockable inventory-initialisation window; its constructor only sets the form name and caption.
 */
namespace ClassLibraryMerchandiseOperation.MerchandiseStorage
{
    public class FormInitWarehouseStorageBalance : WinFormsUI.Docking.DockContent
    {
        public FormInitWarehouseStorageBalance(int runningMode)
        {
            this.Name = "FormInitWarehouseStorageBalance";
            this.Text = "库存初始化";
        }
    }
}
