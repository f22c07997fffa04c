/*
 * Form that only sets its control name and caption, with no controls.
 */
namespace ClassLibraryBaseInfo.Member
{
    public class FormMemberBirthdayRemind : System.Windows.Forms.Form
    {
        public FormMemberBirthdayRemind()
        {
            this.Name = "FormMemberBirthdayRemind";
            this.Text = "会员生日提醒";
        }
    }
}
