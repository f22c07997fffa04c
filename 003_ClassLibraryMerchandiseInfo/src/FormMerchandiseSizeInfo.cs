namespace ClassLibraryMerchandiseInfo
{
    /// <summary>
    /// 商品尺码：主窗体以 () 打开管理；商品录入窗体以 (当前值) 打开选择，选中后 isChoosedNew 为 true，
    /// 所选名称在 ChoosedSizeName。列表和按钮由 issue 3 完成。
    /// </summary>
    public class FormMerchandiseSizeInfo : WinFormsUI.Docking.DockContent
    {
        public bool isChoosedNew = false;
        public string ChoosedSizeName = "";

        private string CurrentValue = "";

        public FormMerchandiseSizeInfo()
        {
            this.Name = "FormMerchandiseSizeInfo";
            this.Text = "商品尺码";
        }

        public FormMerchandiseSizeInfo(string currentValue)
            : this()
        {
            this.CurrentValue = currentValue;
        }
    }
}
