namespace ClassLibraryMerchandiseOperation.Redeploy
{
    /// <summary>
    /// 调拨单列表，由此打开 FormInputRedeploy。列表和按钮由 issue 8 完成。
    /// </summary>
    public class FormRedeploy : WinFormsUI.Docking.DockContent
    {
        public FormRedeploy()
        {
            this.Name = "FormRedeploy";
            this.Text = "调拨";
        }
    }
}
