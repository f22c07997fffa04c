/*
 * Model attribute form that passes ClassStaticData.MerchandiseModel and an optional current value
 * to FormMerchandiseAttributeInfo, sets its own name and caption, and reads the choice back
 * through ChoosedName.
 */
namespace ClassLibraryMerchandiseInfo
{
    /// <summary>
    /// 商品型号：主窗体以 () 打开管理；商品录入窗体以 (当前值) 打开选择，选中后 isChoosedNew 为 true，
    /// 所选名称在 ChoosedModelName。
    /// </summary>
    public class FormMerchandiseModelInfo : FormMerchandiseAttributeInfo
    {
        public string ChoosedModelName
        {
            get { return ChoosedName; }
        }

        /// <summary>
        /// Chains to the one-argument constructor with null.
        /// </summary>
        public FormMerchandiseModelInfo()
            : this(null)
        {
        }

        public FormMerchandiseModelInfo(string currentValue)
            : base(ClassLibraryData.ClassStaticData.MerchandiseModel, currentValue)
        {
            this.Name = "FormMerchandiseModelInfo";
            this.Text = "商品型号";
        }
    }
}
