/*
 * Brand variant of the attribute list form: it binds the shared brand attribute object and exposes
 * the picked name as ChoosedBandName, and the parameterless constructor passes null for a
 * management-only form.
 */
namespace ClassLibraryMerchandiseInfo
{
    /// <summary>
    /// 品牌：主窗体以 () 打开管理；商品录入窗体以 (当前值) 打开选择，选中后 isChoosedNew 为 true，
    /// 所选名称在 ChoosedBandName。
    /// </summary>
    public class FormMerchandiseBandInfo : FormMerchandiseAttributeInfo
    {
        public string ChoosedBandName
        {
            get { return ChoosedName; }
        }

        public FormMerchandiseBandInfo()
            : this(null)
        {
        }

        public FormMerchandiseBandInfo(string currentValue)
            : base(ClassLibraryData.ClassStaticData.MerchandiseBand, currentValue)
        {
            this.Name = "FormMerchandiseBandInfo";
            this.Text = "品牌";
        }
    }
}
