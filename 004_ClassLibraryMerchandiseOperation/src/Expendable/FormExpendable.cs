namespace ClassLibraryMerchandiseOperation.Expendable
{
    /// <summary>
    /// 领用单列表（领用单打印用 FrmLYDPrint）。列表和按钮由 issue 9 完成。
    /// </summary>
    public class FormExpendable : WinFormsUI.Docking.DockContent
    {
        public FormExpendable()
        {
            this.Name = "FormExpendable";
            this.Text = "领用";
        }
    }
}
