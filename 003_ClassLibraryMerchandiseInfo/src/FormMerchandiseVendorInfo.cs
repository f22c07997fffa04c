namespace ClassLibraryMerchandiseInfo
{
    /// <summary>
    /// 生产厂商：主窗体以 () 打开管理；商品录入窗体以 (当前值) 打开选择，选中后 isChoosedNew 为 true，
    /// 所选名称在 ChoosedVendorName。列表和按钮由 issue 3 完成。
    /// </summary>
    public class FormMerchandiseVendorInfo : WinFormsUI.Docking.DockContent
    {
        public bool isChoosedNew = false;
        public string ChoosedVendorName = "";

        private string CurrentValue = "";

        public FormMerchandiseVendorInfo()
        {
            this.Name = "FormMerchandiseVendorInfo";
            this.Text = "生产厂商";
        }

        public FormMerchandiseVendorInfo(string currentValue)
            : this()
        {
            this.CurrentValue = currentValue;
        }
    }
}
