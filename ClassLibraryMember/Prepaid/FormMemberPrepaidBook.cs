/*
 * A dockable 会员卡储值明细账 window that sets only its name and caption, with no controls.
 */
namespace ClassLibraryMember.Prepaid
{
    public class FormMemberPrepaidBook : WinFormsUI.Docking.DockContent
    {
        public FormMemberPrepaidBook()
        {
            this.Name = "FormMemberPrepaidBook";
            this.Text = "会员卡储值明细账";
        }
    }
}
