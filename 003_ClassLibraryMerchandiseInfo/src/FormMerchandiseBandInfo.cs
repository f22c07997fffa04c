namespace ClassLibraryMerchandiseInfo
{
    /// <summary>
    /// 品牌：主窗体以 () 打开管理；商品录入窗体以 (当前值) 打开选择，选中后 isChoosedNew 为 true，
    /// 所选名称在 ChoosedBandName。列表和按钮由 issue 3 完成。
    /// </summary>
    public class FormMerchandiseBandInfo : WinFormsUI.Docking.DockContent
    {
        public bool isChoosedNew = false;
        public string ChoosedBandName = "";

        private string CurrentValue = "";

        public FormMerchandiseBandInfo()
        {
            this.Name = "FormMerchandiseBandInfo";
            this.Text = "品牌";
        }

        public FormMerchandiseBandInfo(string currentValue)
            : this()
        {
            this.CurrentValue = currentValue;
        }
    }
}
