/*
 * A dockable 赠送积分 window that sets only its name and caption, with no controls.
 */
namespace ClassLibraryMember.Member
{
    public class FormPresentIntegral : WinFormsUI.Docking.DockContent
    {
        public FormPresentIntegral()
        {
            this.Name = "FormPresentIntegral";
            this.Text = "赠送积分";
        }
    }
}
