/*
 * Form that only sets its control name and caption, with no controls.
 */
namespace ClassLibraryBaseInfo.Member
{
    public class FormMemberBirthdayMobileMessage : System.Windows.Forms.Form
    {
        public FormMemberBirthdayMobileMessage()
        {
            this.Name = "FormMemberBirthdayMobileMessage";
            this.Text = "会员生日祝福短信";
        }
    }
}
