/*
 * Form that only sets its control name and caption; the memberID argument is not stored.
 */
namespace ClassLibraryBaseInfo.Member
{
    public class FormMemberChangePassword : System.Windows.Forms.Form
    {
        public FormMemberChangePassword(string memberID)
        {
            this.Name = "FormMemberChangePassword";
            this.Text = "设置会员卡消费密码";
        }
    }
}
