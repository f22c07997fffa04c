namespace ClassLibraryBaseInfo.Member
{
    /// <summary>
    /// 会员基本信息："管理" 由主窗体打开，"选择" 由其他窗体打开（选中的会员编号写入 ClassStaticData.ChoosedMemberID）。
    /// 列表和按钮由 issue 5 完成。
    /// </summary>
    public class FormMemberBaseInfo : WinFormsUI.Docking.DockContent
    {
        private string RunningMode = "";

        public FormMemberBaseInfo(string runningMode)
        {
            this.RunningMode = runningMode;
            this.Name = "FormMemberBaseInfo";
            this.Text = "会员基本信息";
        }
    }
}
