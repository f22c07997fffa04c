/*
 * Defines a dockable content window whose constructor only sets the window's internal name and its
 * caption.
 */
namespace ClassLibraryBaseInfo.Member
{
    /// <summary>
    /// 设置赠品。由主窗体打开，也由商品选择窗体（赠品模式）以对话框打开。
    /// </summary>
    public class FormSetPresent : WinFormsUI.Docking.DockContent
    {
        public FormSetPresent()
        {
            this.Name = "FormSetPresent";
            this.Text = "设置赠品";
        }
    }
}
