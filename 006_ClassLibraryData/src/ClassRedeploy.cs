using System;
using System.Collections;

namespace ClassLibraryData
{
    /// <summary>
    /// 调拨单：与调拨单表头各行对应的明细对象 RedeployDetail（ClassLibraryOperation.Redeploy.ClassRedeployDetail）。
    /// </summary>
    public class ClassRedeploy
    {
        public ArrayList RedeployDetail = new ArrayList();
    }
}
