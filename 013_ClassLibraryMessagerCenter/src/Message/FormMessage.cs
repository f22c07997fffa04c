namespace ClassLibraryMessagerCenter.Message
{
    public class FormMessage : WinFormsUI.Docking.DockContent
    {
        public FormMessage(System.Action<bool> enableCheckMessage, System.Action<bool> setMenuFlash)
        {
            this.Name = "FormMessage";
            this.Text = "客服在线聊";
        }
    }
}
