/*
 * Declares a docking window that sets only its name and caption.
 */
namespace ClassLibraryBaseInfo.AccountInfo
{
    public class FormIncomeCategory : WinFormsUI.Docking.DockContent
    {
        public FormIncomeCategory(string Mode)
        {
            this.Name = "FormIncomeCategory";
            this.Text = "收入分类信息";
        }
    }
}
