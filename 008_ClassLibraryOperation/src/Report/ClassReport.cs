using System;
using System.Data;

namespace ClassLibraryOperation.Report
{
    /// <summary>
    /// 报表数据：商品库存明细账。
    /// </summary>
    public class ClassReport
    {
        /// <summary>
        /// 商品库存明细账汇总：Warehouse 为“全部仓库”时汇总所有仓库，期间为 [StartDate, StopDate)。
        /// </summary>
        public static bool LoadMerchandiseStorageSummary(string ServerAddress, string UserInfoString, string Warehouse, DateTime StartDate, DateTime StopDate, ref DataSet DS, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 9");
        }

        /// <summary>
        /// 一个商品的库存明细账，期间为 [StartDate, StopDate)。
        /// </summary>
        public static bool LoadMerchandiseStorageDetail(string ServerAddress, string UserInfoString, string Warehouse, string MerchandiseID, DateTime StartDate, DateTime StopDate, ref DataSet DS, ref string ErrorMessage)
        {
            throw new NotImplementedException("issue 9");
        }
    }
}
