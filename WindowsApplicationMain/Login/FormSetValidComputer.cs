/*
 * Plain form captioned for assigning login computers; it sets only its name and title.
 */
namespace WindowsApplicationMain.Login
{
    public class FormSetValidComputer : System.Windows.Forms.Form
    {
        public FormSetValidComputer()
        {
            this.Name = "FormSetValidComputer";
            this.Text = "指定登录电脑";
        }
    }
}
