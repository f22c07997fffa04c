/*
 * Defines a form whose constructor only sets its Name and the title 安装手机版报表中心.
 */
namespace WindowsApplicationMain
{
    public class FormAppInstall : System.Windows.Forms.Form
    {
        public FormAppInstall()
        {
            this.Name = "FormAppInstall";
            this.Text = "安装手机版报表中心";
        }
    }
}
