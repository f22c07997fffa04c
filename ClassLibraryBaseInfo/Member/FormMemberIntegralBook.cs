/*
 * Dockable content window that only sets its control name and caption, with no controls.
 */
namespace ClassLibraryBaseInfo.Member
{
    public class FormMemberIntegralBook : WinFormsUI.Docking.DockContent
    {
        public FormMemberIntegralBook()
        {
            this.Name = "FormMemberIntegralBook";
            this.Text = "会员积分明细账";
        }
    }
}
