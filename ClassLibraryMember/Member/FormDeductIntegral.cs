/*
 * A dockable 扣除积分 window that sets only its name and caption, with no controls.
 */
namespace ClassLibraryMember.Member
{
    public class FormDeductIntegral : WinFormsUI.Docking.DockContent
    {
        public FormDeductIntegral()
        {
            this.Name = "FormDeductIntegral";
            this.Text = "扣除积分";
        }
    }
}
