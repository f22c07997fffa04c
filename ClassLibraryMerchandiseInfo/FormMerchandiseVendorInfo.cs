/*
 * Vendor attribute form that passes ClassStaticData.MerchandiseVendor and an optional current
 * value to FormMerchandiseAttributeInfo, sets its own name and caption, and reads the choice back
 * through ChoosedName.
 */
namespace ClassLibraryMerchandiseInfo
{
    /// <summary>
    /// 生产厂商：主窗体以 () 打开管理；商品录入窗体以 (当前值) 打开选择，选中后 isChoosedNew 为 true，
    /// 所选名称在 ChoosedVendorName。
    /// </summary>
    public class FormMerchandiseVendorInfo : FormMerchandiseAttributeInfo
    {
        public string ChoosedVendorName
        {
            get { return ChoosedName; }
        }

        /// <summary>
        /// Chains to the one-argument constructor with null.
        /// </summary>
        public FormMerchandiseVendorInfo()
            : this(null)
        {
        }

        public FormMerchandiseVendorInfo(string currentValue)
            : base(ClassLibraryData.ClassStaticData.MerchandiseVendor, currentValue)
        {
            this.Name = "FormMerchandiseVendorInfo";
            this.Text = "生产厂商";
        }
    }
}
