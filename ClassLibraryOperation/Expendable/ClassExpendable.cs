/*
 * Reads requisition bills from the local database with two static queries, one for the bill list
 * and one for a single bill's lines. Both return false and append the exception text to
 * ErrorMessage on failure, leaving DS unchanged.
 */
using System;
using System.Data;
using ClassLibraryData;

namespace ClassLibraryOperation.Expendable
{
    /// <summary>
    /// 领用单（领用单、领用单明细）：列表和打印用的明细。
    /// </summary>
    public class ClassExpendable
    {
        /// <summary>
        /// 领用单列表：领用单编号, 领用日期, 领用人, 经手人, 备注。
        /// </summary>
        public static bool LoadExpendableList(ref DataSet DS, ref string ErrorMessage)
        {
            try
            {
                // Ordered by date and then by number, so bills on the same day keep a stable
                // order.
                DS = ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "select 领用单编号, 领用日期, 领用人, 经手人, 备注 from 领用单 order by 领用日期, 领用单编号");
                return true;
            }
            catch (Exception ex)
            {
                // The message is appended, so several failures accumulate in one string.
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }

        /// <summary>
        /// 一张领用单的明细，列如领用单打印（DataSetLYD）：用户编号, 领用单编号, 单内序号, 商品内码, 商品名称, 计量单位, 领用数量。
        /// </summary>
        public static bool LoadExpendableDetail(string UserID, string ExpendableID, ref DataSet DS, ref string ErrorMessage)
        {
            try
            {
                // The user id is selected as a constant column, so every line carries it for the
                // printed form; lines come in their 单内序号 order.
                DS = ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "select @p0 as 用户编号, 领用单编号, 单内序号, 商品内码, 商品名称, 计量单位, 领用数量 from 领用单明细 where 领用单编号 = @p1 order by 单内序号",
                    UserID, ExpendableID);
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage += ex.Message + "\n";
                return false;
            }
        }
    }
}
