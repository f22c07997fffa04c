namespace ClassLibraryMerchandiseOperation.StockIndent
{
    /// <summary>
    /// 进货订货单列表，由此打开 FormInputStock；库存预警经 ClassStaticData.NextFunction（"开进货订单"）
    /// 转来待订货的商品。列表和按钮由 issue 9 完成。
    /// </summary>
    public class FormStockIndent : WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// 从本窗口打开的 FormInputStock 保存了进货单时为 true。
        /// </summary>
        public bool stockSaved = false;

        public FormStockIndent()
        {
            this.Name = "FormStockIndent";
            this.Text = "进货订货";
        }
    }
}
