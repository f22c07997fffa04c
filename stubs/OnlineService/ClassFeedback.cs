// Stand-in for the maker's online user-feedback service: a new machine has no feedback to show (IsShouldShow false); what the user enters is kept in Content.
using System;

namespace ClassLibraryData
{
    /// <summary>
    /// 用户反馈（原为在线服务）：本地替代，新装的电脑上没有要显示的反馈，IsShouldShow 为 false。
    /// </summary>
    public class ClassFeedback
    {
        public bool IsShouldShow = false;
        // 用户在反馈窗口中提交的意见
        public string Content = "";

        /// <summary>
        /// 检查退出时是否要显示用户反馈窗口。
        /// </summary>
        public void startCheck()
        {
            IsShouldShow = false;
        }
    }
}
