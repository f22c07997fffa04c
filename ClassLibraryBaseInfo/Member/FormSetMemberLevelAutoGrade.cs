/*
 * Form that only sets its control name and caption, with no controls.
 */
namespace ClassLibraryBaseInfo.Member
{
    public class FormSetMemberLevelAutoGrade : System.Windows.Forms.Form
    {
        public FormSetMemberLevelAutoGrade()
        {
            this.Name = "FormSetMemberLevelAutoGrade";
            this.Text = "设置自动晋级";
        }
    }
}
