/*
 * Builds in its constructor an untyped DataSet with one empty requisition-slip detail table:
 * string keys, names and unit, an integer position within the slip and a decimal quantity; callers
 * fill the rows.
 */
using System;
using System.Data;

namespace ClassLibraryReport.Report.TALREFENReport.DS
{
    /// <summary>
    /// 领用单打印的数据集：表“领用单详细信息”。
    /// </summary>
    public class DataSetLYD : DataSet
    {
        public DataSetLYD()
        {
            this.DataSetName = "DataSetLYD";
            // ClassDrillToBill's data-source name for this report joins this DataSetName and this
            // table name with an underscore.
            DataTable table = this.Tables.Add("领用单详细信息");
            table.Columns.Add("用户编号", typeof(string));
            table.Columns.Add("领用单编号", typeof(string));
            table.Columns.Add("单内序号", typeof(int));
            table.Columns.Add("商品内码", typeof(string));
            table.Columns.Add("商品名称", typeof(string));
            table.Columns.Add("计量单位", typeof(string));
            table.Columns.Add("领用数量", typeof(decimal));
        }
    }
}
