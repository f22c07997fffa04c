using System;
using ClassLibraryData;

namespace ClassLibraryOperation.MobileMessage
{
    /// <summary>
    /// 手机短信（原为短信网关服务）：本地替代，要发送的短信写入本地的发件箱文件。
    /// </summary>
    public class MobileMessage
    {
        // 附加在短信末尾的文字
        public static string appendString = "";

        /// <summary>
        /// 发送考勤（上班/下班）短信。考勤短信未开启或未绑定本机时不发送。
        /// </summary>
        public void sendKQMessage(string KQType, string WarehouseName, ClassMobileMessageParameter Parameter, bool ShowMessage)
        {
            if (Parameter == null || !Parameter.KQMessageState || !Parameter.KQBindThisComputer)
            {
                return;
            }
            throw new NotImplementedException("issue 10");
        }
    }
}
