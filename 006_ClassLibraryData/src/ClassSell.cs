using System;
using System.Collections;

namespace ClassLibraryData
{
    /// <summary>
    /// 销售单：与销售单表头各行对应的明细对象 SellDetail（ClassLibraryOperation.Sell.ClassSellDetail）。
    /// </summary>
    public class ClassSell
    {
        public ArrayList SellDetail = new ArrayList();
    }
}
