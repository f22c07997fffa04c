namespace ClassLibraryMerchandiseOperation.AlmightyTrading
{
    /// <summary>
    /// 全能进销存，由此打开 FormInputStock。其余内容不在首次提交中。
    /// </summary>
    public class FormAlmighty : WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// 从本窗口打开的 FormInputStock 保存了进货单时为 true。
        /// </summary>
        public bool StockSaved = false;

        public FormAlmighty()
        {
            this.Name = "FormAlmighty";
            this.Text = "全能进销存";
        }
    }
}
