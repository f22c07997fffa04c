namespace ClassLibraryMerchandiseInfo
{
    /// <summary>
    /// 商品规格：主窗体以 () 打开管理；商品录入窗体以 (当前值) 打开选择，选中后 isChoosedNew 为 true，
    /// 所选名称在 ChoosedSpecificationName。列表和按钮由 issue 3 完成。
    /// </summary>
    public class FormMerchandiseSpecificationInfo : WinFormsUI.Docking.DockContent
    {
        public bool isChoosedNew = false;
        public string ChoosedSpecificationName = "";

        private string CurrentValue = "";

        public FormMerchandiseSpecificationInfo()
        {
            this.Name = "FormMerchandiseSpecificationInfo";
            this.Text = "商品规格";
        }

        public FormMerchandiseSpecificationInfo(string currentValue)
            : this()
        {
            this.CurrentValue = currentValue;
        }
    }
}
