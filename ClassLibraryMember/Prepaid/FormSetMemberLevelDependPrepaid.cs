/*
 * A plain dialog form, not dockable, for the prepaid-based member level rule; it sets only its
 * name and caption.
 */
namespace ClassLibraryMember.Prepaid
{
    public class FormSetMemberLevelDependPrepaid : System.Windows.Forms.Form
    {
        public FormSetMemberLevelDependPrepaid()
        {
            this.Name = "FormSetMemberLevelDependPrepaid";
            this.Text = "依据会员卡储值信息设置会员等级规则";
        }
    }
}
