namespace WindowsApplicationMain.File
{
    public class FormSystemParameter : System.Windows.Forms.Form
    {
        public FormSystemParameter()
        {
            this.Name = "FormSystemParameter";
            this.Text = "设置系统参数";
        }
    }
}
