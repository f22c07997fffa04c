/*
 * Defines in its constructor one empty table with a row per product: key, name and unit as
 * strings, then opening, inbound, outbound and closing quantities as decimals.
 */
using System;
using System.Data;

namespace ClassLibraryReport.Report.TALREFENReport.DS
{
    /// <summary>
    /// 库存账汇总表的数据集：表“商品库存明细账汇总信息”，每个商品一行。
    /// 第一列商品内码（和第二列商品名称）是穿透到商品库存明细账的依据。
    /// </summary>
    public class DataSetMerchandiseStorageSummary : DataSet
    {
        public DataSetMerchandiseStorageSummary()
        {
            this.DataSetName = "DataSetMerchandiseStorageSummary";
            DataTable table = this.Tables.Add("商品库存明细账汇总信息");
            table.Columns.Add("商品内码", typeof(string));
            table.Columns.Add("商品名称", typeof(string));
            table.Columns.Add("计量单位", typeof(string));
            // Nothing here computes these quantities; whoever fills the rows supplies all four.
            table.Columns.Add("期初数量", typeof(decimal));
            table.Columns.Add("入库数量", typeof(decimal));
            table.Columns.Add("出库数量", typeof(decimal));
            table.Columns.Add("结存数量", typeof(decimal));
        }
    }
}
