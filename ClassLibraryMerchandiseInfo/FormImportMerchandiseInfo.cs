/*
 * A Windows Forms dialog whose constructor only assigns its Name and the caption shown in its
 * title bar.
 */
namespace ClassLibraryMerchandiseInfo
{
    public class FormImportMerchandiseInfo : System.Windows.Forms.Form
    {
        public FormImportMerchandiseInfo(ClassLibraryData.ClassSystemParameter systemParameter, ClassLibraryData.ClassMerchandiseInfo merchandiseInfo)
        {
            this.Name = "FormImportMerchandiseInfo";
            this.Text = "从Excel导入基本信息";
        }
    }
}
