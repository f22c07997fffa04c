using System;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace ClassLibraryReport.Report.TALREFENReport.WinForm
{
    /// <summary>
    /// 报表穿透到单据：按单号装入单据的表头和明细，设置穿透后报表的参数和数据源。
    /// </summary>
    public class ClassDrillToBill
    {
        /// <summary>销售单（销售出库、退货入库）</summary>
        public static void drillToManageSaleBill(Form Owner, LocalReport Report, string BillID)
        {
            throw new NotImplementedException("issue 9");
        }

        /// <summary>POS销售单（POS销售出库、POS退货入库）</summary>
        public static void drillToPOSSaleBill(Form Owner, LocalReport Report, string BillID)
        {
            throw new NotImplementedException("issue 9");
        }

        /// <summary>进货单（进货入库、退货出库）</summary>
        public static void drillToJHD(Form Owner, LocalReport Report, string BillID)
        {
            throw new NotImplementedException("issue 9");
        }

        /// <summary>商品借入单</summary>
        public static void drillToSPJRD(Form Owner, LocalReport Report, string BillID)
        {
            throw new NotImplementedException("issue 9");
        }

        /// <summary>商品还出单</summary>
        public static void drillToSPHCD(Form Owner, LocalReport Report, string BillID)
        {
            throw new NotImplementedException("issue 9");
        }

        /// <summary>商品借出单</summary>
        public static void drillToSPJCD(Form Owner, LocalReport Report, string BillID)
        {
            throw new NotImplementedException("issue 9");
        }

        /// <summary>商品还入单</summary>
        public static void drillToSPHRD(Form Owner, LocalReport Report, string BillID)
        {
            throw new NotImplementedException("issue 9");
        }

        /// <summary>变幻单</summary>
        public static void drillToBHD(Form Owner, LocalReport Report, string BillID)
        {
            throw new NotImplementedException("issue 9");
        }

        /// <summary>盘点单</summary>
        public static void drillToPDD(Form Owner, LocalReport Report, string BillID)
        {
            throw new NotImplementedException("issue 9");
        }

        /// <summary>盈亏单</summary>
        public static void drillToYKD(Form Owner, LocalReport Report, string BillID)
        {
            throw new NotImplementedException("issue 9");
        }

        /// <summary>调拨单</summary>
        public static void drillToDBD(Form Owner, LocalReport Report, string BillID)
        {
            throw new NotImplementedException("issue 9");
        }

        /// <summary>赠品单</summary>
        public static void drillToZPD(Form Owner, LocalReport Report, string BillID)
        {
            throw new NotImplementedException("issue 9");
        }

        /// <summary>领用单</summary>
        public static void drillToLYD(Form Owner, LocalReport Report, string BillID)
        {
            throw new NotImplementedException("issue 9");
        }
    }
}
