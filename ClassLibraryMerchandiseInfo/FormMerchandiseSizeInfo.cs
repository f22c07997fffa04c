/*
 * Size attribute form that passes ClassStaticData.MerchandiseSize and an optional current value to
 * FormMerchandiseAttributeInfo, sets its own name and caption, and reads the choice back through
 * ChoosedName.
 */
namespace ClassLibraryMerchandiseInfo
{
    /// <summary>
    /// 商品尺码：主窗体以 () 打开管理；商品录入窗体以 (当前值) 打开选择，选中后 isChoosedNew 为 true，
    /// 所选名称在 ChoosedSizeName。
    /// </summary>
    public class FormMerchandiseSizeInfo : FormMerchandiseAttributeInfo
    {
        public string ChoosedSizeName
        {
            get { return ChoosedName; }
        }

        /// <summary>
        /// Chains to the one-argument constructor with null.
        /// </summary>
        public FormMerchandiseSizeInfo()
            : this(null)
        {
        }

        public FormMerchandiseSizeInfo(string currentValue)
            : base(ClassLibraryData.ClassStaticData.MerchandiseSize, currentValue)
        {
            this.Name = "FormMerchandiseSizeInfo";
            this.Text = "商品尺码";
        }
    }
}
