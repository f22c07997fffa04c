/*
 * Unit attribute form that passes ClassStaticData.MerchandiseUnit and an optional current value to
 * FormMerchandiseAttributeInfo, sets its own name and caption, and reads the choice back through
 * ChoosedName.
 */
namespace ClassLibraryMerchandiseInfo
{
    /// <summary>
    /// 商品计量单位：主窗体以 () 打开管理；商品录入窗体以 (当前值) 打开选择，选中后 isChoosedNew 为 true，
    /// 所选名称在 ChoosedUnitName。
    /// </summary>
    public class FormMerchandiseUnitInfo : FormMerchandiseAttributeInfo
    {
        public string ChoosedUnitName
        {
            get { return ChoosedName; }
        }

        /// <summary>
        /// Chains to the one-argument constructor with null.
        /// </summary>
        public FormMerchandiseUnitInfo()
            : this(null)
        {
        }

        public FormMerchandiseUnitInfo(string currentValue)
            : base(ClassLibraryData.ClassStaticData.MerchandiseUnit, currentValue)
        {
            this.Name = "FormMerchandiseUnitInfo";
            this.Text = "商品计量单位";
        }
    }
}
