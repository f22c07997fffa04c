namespace ClassLibraryMerchandiseOperation.Sell
{
    /// <summary>
    /// 销售单列表，由此打开 FormInputSell。列表和按钮由 issue 7 完成。
    /// </summary>
    public class FormSell : WinFormsUI.Docking.DockContent
    {
        public FormSell()
        {
            this.Name = "FormSell";
            this.Text = "销售";
        }
    }
}
