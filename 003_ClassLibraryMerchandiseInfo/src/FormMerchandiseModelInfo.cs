namespace ClassLibraryMerchandiseInfo
{
    /// <summary>
    /// 商品型号：主窗体以 () 打开管理；商品录入窗体以 (当前值) 打开选择，选中后 isChoosedNew 为 true，
    /// 所选名称在 ChoosedModelName。列表和按钮由 issue 3 完成。
    /// </summary>
    public class FormMerchandiseModelInfo : WinFormsUI.Docking.DockContent
    {
        public bool isChoosedNew = false;
        public string ChoosedModelName = "";

        private string CurrentValue = "";

        public FormMerchandiseModelInfo()
        {
            this.Name = "FormMerchandiseModelInfo";
            this.Text = "商品型号";
        }

        public FormMerchandiseModelInfo(string currentValue)
            : this()
        {
            this.CurrentValue = currentValue;
        }
    }
}
