namespace ClassLibraryBaseInfo.WarehouseInfo
{
    /// <summary>
    /// 店铺/仓库基本信息。mode 为 "店铺" 或 "仓库"，Tag 为 mode + "模式"（主窗体按 Name 和 Tag 查找已打开的窗口）；
    /// runningMode 为 "管理" 或 "选择"（选中的名称写入 ClassStaticData.ChoosedWarehouseName）。
    /// 列表和按钮由 issue 4 完成。
    /// </summary>
    public class FormWarehouseInfo : WinFormsUI.Docking.DockContent
    {
        private string Mode = "";
        private string RunningMode = "";

        public FormWarehouseInfo(string mode, string runningMode)
        {
            this.Mode = mode;
            this.RunningMode = runningMode;
            this.Name = "FormWarehouseInfo";
            this.Tag = mode + "模式";
            this.Text = mode + "基本信息";
        }
    }
}
