/*
 * Form that only sets its control name and caption, with no controls.
 */
namespace ClassLibraryBaseInfo.Member
{
    public class FormEnableMemberFunction : System.Windows.Forms.Form
    {
        public FormEnableMemberFunction()
        {
            this.Name = "FormEnableMemberFunction";
            this.Text = "开通停用会员管理功能";
        }
    }
}
