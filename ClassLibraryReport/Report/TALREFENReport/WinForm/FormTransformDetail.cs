/*
 * Dockable report window whose constructor only sets Name to the class name and the caption to
 * 变幻明细表 (transform detail).
 */
namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    public class FormTransformDetail : WinFormsUI.Docking.DockContent
    {
        public FormTransformDetail()
        {
            this.Name = "FormTransformDetail";
            this.Text = "变幻明细表";
        }
    }
}
