/*
 * Dockable window captioned for bulk SMS to members; its constructor sets only name and caption.
 */
namespace WindowsApplicationMain.MobileMessage
{
    public class FormMemberMessageSender : WinFormsUI.Docking.DockContent
    {
        public FormMemberMessageSender(System.Action openMessageSendMonitor)
        {
            this.Name = "FormMemberMessageSender";
            this.Text = "会员手机短信群发";
        }
    }
}
