namespace ClassLibraryMerchandiseInfo
{
    /// <summary>
    /// 商品计量单位：主窗体以 () 打开管理；商品录入窗体以 (当前值) 打开选择，选中后 isChoosedNew 为 true，
    /// 所选名称在 ChoosedUnitName。列表和按钮由 issue 3 完成。
    /// </summary>
    public class FormMerchandiseUnitInfo : WinFormsUI.Docking.DockContent
    {
        public bool isChoosedNew = false;
        public string ChoosedUnitName = "";

        private string CurrentValue = "";

        public FormMerchandiseUnitInfo()
        {
            this.Name = "FormMerchandiseUnitInfo";
            this.Text = "商品计量单位";
        }

        public FormMerchandiseUnitInfo(string currentValue)
            : this()
        {
            this.CurrentValue = currentValue;
        }
    }
}
