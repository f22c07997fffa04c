/*
 * Defines in its constructor one empty table for a single product's stock movements, one row per
 * movement, with inbound, outbound and running balance quantities held as decimals.
 */
using System;
using System.Data;

namespace ClassLibraryReport.Report.TALREFENReport.DS
{
    /// <summary>
    /// 一个商品的库存明细账（穿透自库存账汇总表）：表“商品库存明细账均价”，每笔出入库一行；
    /// 第一列单号和第二列业务类型是再穿透到单据的依据。
    /// </summary>
    public class DataSetMerchandiseStorageDetail : DataSet
    {
        public DataSetMerchandiseStorageDetail()
        {
            this.DataSetName = "DataSetMerchandiseStorageDetail";
            DataTable table = this.Tables.Add("商品库存明细账均价");
            table.Columns.Add("单号", typeof(string));
            table.Columns.Add("业务类型", typeof(string));
            // The date is held as text, so sorting this column orders by string, not by date
            // value.
            table.Columns.Add("日期", typeof(string));
            table.Columns.Add("仓库", typeof(string));
            table.Columns.Add("入库数量", typeof(decimal));
            table.Columns.Add("出库数量", typeof(decimal));
            table.Columns.Add("结存数量", typeof(decimal));
        }
    }
}
