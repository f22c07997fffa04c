// Stand-in for the maker's SMS gateway: each message it is asked to send is appended to a local outbox file.
using System;
using System.IO;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryUserInfo;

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
        /// 发件箱：程序目录下的文本文件，每条短信一行（时间、接收手机、内容，以制表符分隔）。
        /// </summary>
        public static string OutboxFileName
        {
            get { return Path.Combine(Application.StartupPath, "短信发件箱.txt"); }
        }

        /// <summary>
        /// 发送考勤（上班/下班）短信：给每个考勤短信接收手机（以逗号、分号或空格分隔）写一条到发件箱。
        /// 考勤短信未开启或未绑定本机时不发送。
        /// </summary>
        public void sendKQMessage(string KQType, string WarehouseName, ClassMobileMessageParameter Parameter, bool ShowMessage)
        {
            if (Parameter == null || !Parameter.KQMessageState || !Parameter.KQBindThisComputer)
            {
                return;
            }
            ClassUserInfo userInfo = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
            DateTime now = DateTime.Now;
            string content = WarehouseName + " " + userInfo.StaffName.Trim() + " " + now.ToString("yyyy-MM-dd HH:mm") + " " + KQType + "考勤" + appendString;
            foreach (string phone in Parameter.KQPhoneIDS.Split(new char[] { ',', '，', ';', '；', ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                File.AppendAllText(OutboxFileName, now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + phone + "\t" + content + Environment.NewLine);
            }
        }
    }
}
