/*
 * Dockable window captioned for monitoring SMS sending status; only name and caption are set.
 */
namespace WindowsApplicationMain.MobileMessage
{
    public class FormMessageSendMonitor : WinFormsUI.Docking.DockContent
    {
        public FormMessageSendMonitor()
        {
            this.Name = "FormMessageSendMonitor";
            this.Text = "手机短信发送状态监控";
        }
    }
}
