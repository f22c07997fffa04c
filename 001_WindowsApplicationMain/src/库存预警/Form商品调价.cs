using System;

namespace WindowsApplicationMain.库存预警
{
    /// <summary>
    /// 商品调价单（零售价）列表，由此打开 Form商品调价详情（新增：new Form商品调价详情(this)；
    /// 修改：new Form商品调价详情(DataRow)）。列表和按钮由 issue 9 完成。
    /// </summary>
    public class Form商品调价 : WinFormsUI.Docking.DockContent
    {
        public Form商品调价()
        {
            this.Name = "Form商品调价";
            this.Text = "商品调价（零售价）";
        }

        /// <summary>
        /// 把 Form商品调价详情 刚保存的调价单加入列表。
        /// </summary>
        public void InsertModifyPriceBill(string BillID, DateTime ModifyDate, string MerchandiseID, string MerchandiseName, decimal OldPrice, decimal NewPrice, string Memo, string Staff, string Operator)
        {
            throw new NotImplementedException("issue 9");
        }

        /// <summary>
        /// 在列表中选中指定的调价单。
        /// </summary>
        public void SelectRow(string BillID)
        {
            throw new NotImplementedException("issue 9");
        }
    }
}
