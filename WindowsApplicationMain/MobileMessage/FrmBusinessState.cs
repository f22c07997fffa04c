/*
 * Plain form captioned for business-status SMS; it sets only its name and title.
 */
namespace WindowsApplicationMain.MobileMessage
{
    public class FrmBusinessState : System.Windows.Forms.Form
    {
        public FrmBusinessState()
        {
            this.Name = "FrmBusinessState";
            this.Text = "经营状况短信";
        }
    }
}
