namespace ClassLibraryMerchandiseInfo
{
    /// <summary>
    /// 商品颜色：主窗体以 () 打开管理；商品录入窗体以 (当前值) 打开选择，选中后 isChoosedNew 为 true，
    /// 所选名称在 ChoosedColorName。列表和按钮由 issue 3 完成。
    /// </summary>
    public class FormMerchandiseColorInfo : WinFormsUI.Docking.DockContent
    {
        public bool isChoosedNew = false;
        public string ChoosedColorName = "";

        private string CurrentValue = "";

        public FormMerchandiseColorInfo()
        {
            this.Name = "FormMerchandiseColorInfo";
            this.Text = "商品颜色";
        }

        public FormMerchandiseColorInfo(string currentValue)
            : this()
        {
            this.CurrentValue = currentValue;
        }
    }
}
