/*
 * Colour variant of the attribute list form: it binds the shared colour attribute object and
 * exposes the picked name as ChoosedColorName, and the parameterless constructor passes null, so
 * nothing can be chosen.
 */
namespace ClassLibraryMerchandiseInfo
{
    /// <summary>
    /// 商品颜色：主窗体以 () 打开管理；商品录入窗体以 (当前值) 打开选择，选中后 isChoosedNew 为 true，
    /// 所选名称在 ChoosedColorName。
    /// </summary>
    public class FormMerchandiseColorInfo : FormMerchandiseAttributeInfo
    {
        public string ChoosedColorName
        {
            get { return ChoosedName; }
        }

        public FormMerchandiseColorInfo()
            : this(null)
        {
        }

        public FormMerchandiseColorInfo(string currentValue)
            : base(ClassLibraryData.ClassStaticData.MerchandiseColor, currentValue)
        {
            this.Name = "FormMerchandiseColorInfo";
            this.Text = "商品颜色";
        }
    }
}
