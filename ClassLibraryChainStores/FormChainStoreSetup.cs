/*
 * A bare form that only sets its Name and a chain-store setup title.
 */
namespace ClassLibraryChainStores
{
    public class FormChainStoreSetup : System.Windows.Forms.Form
    {
        public FormChainStoreSetup()
        {
            this.Name = "FormChainStoreSetup";
            this.Text = "连锁店设置";
        }
    }
}
