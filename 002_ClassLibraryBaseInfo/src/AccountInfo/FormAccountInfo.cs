namespace ClassLibraryBaseInfo.AccountInfo
{
    /// <summary>
    /// 资金账户信息："管理" 由主窗体打开，"选择" 由单据窗体打开（选中的账户写入 ClassStaticData.ChoosedAccountName）。
    /// 列表和按钮由 issue 4 完成。
    /// </summary>
    public class FormAccountInfo : WinFormsUI.Docking.DockContent
    {
        private string RunningMode = "";

        public FormAccountInfo(string runningMode)
        {
            this.RunningMode = runningMode;
            this.Name = "FormAccountInfo";
            this.Text = "资金账户信息";
        }
    }
}
