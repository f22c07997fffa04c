/*
 * Fills a LocalReport when drilling from a ledger row down to one bill: each public method either
 * hands drillToBill the bill's header table, detail table, ID column and report data-source name,
 * or calls drillToUnkeptBill to pass only the bill number. drillToBill reads the header by ID,
 * turns each column of its first row into a same-named string parameter, then loads the detail
 * rows as a data source. The Owner form is used only as the parent of messages, and the report
 * passed in is expected to have its definition already set.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    /// <summary>
    /// 报表穿透到单据：按单号装入单据的表头和明细，设置穿透后报表的参数和数据源。
    /// 表头的每一列成为一个同名参数，明细成为数据源。
    /// </summary>
    public class ClassDrillToBill
    {
        /// <summary>销售单（销售出库、退货入库）</summary>
        public static void drillToManageSaleBill(Form Owner, LocalReport Report, string BillID)
        {
            // The ID column name is used in both queries, so the header and the detail table must
            // both carry it.
            drillToBill(Owner, Report, BillID, "销售单", "销售单明细", "销售单编号", "销售单详细信息");
        }

        /// <summary>POS销售单（POS销售出库、POS退货入库）</summary>
        public static void drillToPOSSaleBill(Form Owner, LocalReport Report, string BillID)
        {
            // 本程序不保存此类单据，库存明细账中没有此类行：只给出单号
            drillToUnkeptBill(Report, BillID);
        }

        /// <summary>进货单（进货入库、退货出库）</summary>
        public static void drillToJHD(Form Owner, LocalReport Report, string BillID)
        {
            drillToBill(Owner, Report, BillID, "进货单", "进货单明细", "进货单编号", "进货单详细信息");
        }

        /// <summary>商品借入单</summary>
        public static void drillToSPJRD(Form Owner, LocalReport Report, string BillID)
        {
            drillToUnkeptBill(Report, BillID);
        }

        /// <summary>商品还出单</summary>
        public static void drillToSPHCD(Form Owner, LocalReport Report, string BillID)
        {
            drillToUnkeptBill(Report, BillID);
        }

        /// <summary>商品借出单</summary>
        public static void drillToSPJCD(Form Owner, LocalReport Report, string BillID)
        {
            drillToUnkeptBill(Report, BillID);
        }

        /// <summary>商品还入单</summary>
        public static void drillToSPHRD(Form Owner, LocalReport Report, string BillID)
        {
            drillToUnkeptBill(Report, BillID);
        }

        /// <summary>变幻单</summary>
        public static void drillToBHD(Form Owner, LocalReport Report, string BillID)
        {
            drillToUnkeptBill(Report, BillID);
        }

        /// <summary>盘点单</summary>
        public static void drillToPDD(Form Owner, LocalReport Report, string BillID)
        {
            // Here the detail table and the data-source name are the same string, while the header
            // table is 盘点表.
            drillToBill(Owner, Report, BillID, "盘点表", "盘点表详细信息", "盘点表编号", "盘点表详细信息");
        }

        /// <summary>盈亏单</summary>
        public static void drillToYKD(Form Owner, LocalReport Report, string BillID)
        {
            drillToUnkeptBill(Report, BillID);
        }

        /// <summary>调拨单</summary>
        public static void drillToDBD(Form Owner, LocalReport Report, string BillID)
        {
            drillToBill(Owner, Report, BillID, "调拨单", "调拨单明细", "调拨单编号", "调拨单详细信息");
        }

        /// <summary>赠品单</summary>
        public static void drillToZPD(Form Owner, LocalReport Report, string BillID)
        {
            drillToUnkeptBill(Report, BillID);
        }

        /// <summary>领用单</summary>
        public static void drillToLYD(Form Owner, LocalReport Report, string BillID)
        {
            // Only this data-source name carries the DataSetLYD_ prefix, which is DataSetLYD's
            // name joined to its table name by an underscore.
            drillToBill(Owner, Report, BillID, "领用单", "领用单明细", "领用单编号", "DataSetLYD_领用单详细信息");
        }

        /// <summary>
        /// Sets a single string parameter 单号 and adds no data source; any other parameter of the
        /// target report is left untouched.
        /// </summary>
        private static void drillToUnkeptBill(LocalReport Report, string BillID)
        {
            Report.SetParameters(new ReportParameter[] { new ReportParameter("单号", BillID) });
        }

        private static void drillToBill(Form Owner, LocalReport Report, string BillID, string HeadTable, string DetailTable, string IDColumn, string DataSourceName)
        {
            try
            {
                // The bill number is bound through @p0, while the table and column names are
                // joined into the SQL text from the constant strings the public methods pass.
                DataSet head = ClassLibraryData.ClassDataBase.Query(ClassLibraryData.ClassStaticData.LocalConnectionString,
                    "select * from " + HeadTable + " where " + IDColumn + " = @p0", BillID);
                // An unknown bill number shows a notice and returns before any parameter or data
                // source is set, so the report keeps whatever it had.
                if (head.Tables[0].Rows.Count == 0)
                {
                    ClassLibraryData.ClassStaticData.ShowMessage(Owner, "未能找到单据“" + BillID + "”。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                DataTable headTable = head.Tables[0];
                // One parameter per header column, named after the column and taken from the first
                // row only; for example a header with columns 进货单编号, 日期 and 金额 yields three
                // parameters. DBNull values become empty strings through ToString.
                ReportParameter[] para = new ReportParameter[headTable.Columns.Count];
                for (int i = 0; i < headTable.Columns.Count; i++)
                {
                    para[i] = new ReportParameter(headTable.Columns[i].ColumnName, headTable.Rows[0][i].ToString());
                }
                // The report definition must declare a parameter for each header column; an
                // undeclared name makes SetParameters throw, which the catch below reports.
                Report.SetParameters(para);

                DataSet detail = ClassLibraryData.ClassDataBase.Query(ClassLibraryData.ClassStaticData.LocalConnectionString,
                    "select * from " + DetailTable + " where " + IDColumn + " = @p0 order by rowid", BillID);
                // Add appends to the report's data sources without clearing ones added earlier.
                Report.DataSources.Add(new ReportDataSource(DataSourceName, detail.Tables[0]));
            }
            catch (Exception ex)
            {
                // Any failure, from either query or from SetParameters, ends here; parameters
                // already set before the failure stay set.
                ClassLibraryData.ClassStaticData.ShowMessage(Owner, ex.Message + "\n装载单据信息失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
