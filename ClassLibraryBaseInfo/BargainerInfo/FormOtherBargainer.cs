/*
 * Dockable content window that only sets its control name and caption, adding no controls or data.
 */
namespace ClassLibraryBaseInfo.BargainerInfo
{
    public class FormOtherBargainer : WinFormsUI.Docking.DockContent
    {
        public FormOtherBargainer(string Mode)
        {
            this.Name = "FormOtherBargainer";
            this.Text = "其他往来单位";
        }
    }
}
