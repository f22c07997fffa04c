namespace ClassLibraryBaseInfo.Member
{
    public class FormMemberFunctionSetup : System.Windows.Forms.Form
    {
        public FormMemberFunctionSetup()
        {
            this.Name = "FormMemberFunctionSetup";
            this.Text = "会员管理基本参数设置";
        }
    }
}
