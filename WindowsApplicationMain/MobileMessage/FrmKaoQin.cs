/*
 * Plain form captioned for attendance SMS; it sets only its name and title.
 */
namespace WindowsApplicationMain.MobileMessage
{
    public class FrmKaoQin : System.Windows.Forms.Form
    {
        public FrmKaoQin()
        {
            this.Name = "FrmKaoQin";
            this.Text = "考勤短信";
        }
    }
}
