/*
 * A dockable 派发赠品 window that sets only its name and caption, with no controls.
 */
namespace ClassLibraryMember.Member
{
    public class FormPresent : WinFormsUI.Docking.DockContent
    {
        public FormPresent()
        {
            this.Name = "FormPresent";
            this.Text = "派发赠品";
        }
    }
}
