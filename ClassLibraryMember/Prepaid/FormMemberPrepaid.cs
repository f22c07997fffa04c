/*
 * A dockable 会员卡充值 window that sets only its name and caption, with no controls.
 */
namespace ClassLibraryMember.Prepaid
{
    public class FormMemberPrepaid : WinFormsUI.Docking.DockContent
    {
        public FormMemberPrepaid()
        {
            this.Name = "FormMemberPrepaid";
            this.Text = "会员卡充值";
        }
    }
}
