/*
 * Dockable content window that only sets its control name and caption.
 */
namespace ClassLibraryBaseInfo.Member
{
    public class FormMemberLevel : WinFormsUI.Docking.DockContent
    {
        public FormMemberLevel()
        {
            this.Name = "FormMemberLevel";
            this.Text = "设置会员等级";
        }
    }
}
