/*
 * Declares an empty docking window titled 序列号/串号查询, setting only its name and caption.
 */
namespace ClassLibraryMerchandiseOperation.SerialNumber
{
    public class FormSerialNumberFinder : WinFormsUI.Docking.DockContent
    {
        public FormSerialNumberFinder()
        {
            this.Name = "FormSerialNumberFinder";
            this.Text = "序列号/串号查询";
        }
    }
}
