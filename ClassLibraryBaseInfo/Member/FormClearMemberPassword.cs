/*
 * Form that only sets its control name and caption, with no controls.
 */
namespace ClassLibraryBaseInfo.Member
{
    public class FormClearMemberPassword : System.Windows.Forms.Form
    {
        public FormClearMemberPassword()
        {
            this.Name = "FormClearMemberPassword";
            this.Text = "清除会员卡消费密码";
        }
    }
}
