/*
 * Specification attribute form that passes ClassStaticData.MerchandiseSpecification and an
 * optional current value to FormMerchandiseAttributeInfo, sets its own name and caption, and
 * exposes the base ChoosedName under its own property name.
 */
namespace ClassLibraryMerchandiseInfo
{
    /// <summary>
    /// 商品规格：主窗体以 () 打开管理；商品录入窗体以 (当前值) 打开选择，选中后 isChoosedNew 为 true，
    /// 所选名称在 ChoosedSpecificationName。
    /// </summary>
    public class FormMerchandiseSpecificationInfo : FormMerchandiseAttributeInfo
    {
        public string ChoosedSpecificationName
        {
            get { return ChoosedName; }
        }

        /// <summary>
        /// Chains to the one-argument constructor with null.
        /// </summary>
        public FormMerchandiseSpecificationInfo()
            : this(null)
        {
        }

        public FormMerchandiseSpecificationInfo(string currentValue)
            : base(ClassLibraryData.ClassStaticData.MerchandiseSpecification, currentValue)
        {
            this.Name = "FormMerchandiseSpecificationInfo";
            this.Text = "商品规格";
        }
    }
}
