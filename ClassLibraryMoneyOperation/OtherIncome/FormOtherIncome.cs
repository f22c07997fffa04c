/*
 * Dockable form captioned 收 一般收款; its constructor sets only name and caption.
 */
namespace ClassLibraryMoneyOperation.OtherIncome
{
    public class FormOtherIncome : WinFormsUI.Docking.DockContent
    {
        public FormOtherIncome()
        {
            this.Name = "FormOtherIncome";
            this.Text = "收 一般收款";
        }
    }
}
