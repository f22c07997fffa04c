// Stand-in for the maker's online customer-service chat (see DESIGN.md "Outside the project"): the original asked the
// online service for unread messages. There is no online service here; the stand-in holds what was put into it, which
// is nothing, so it always answers "无" (no unread message) with an empty table.
using System;
using System.Data;
using ClassLibraryData;

namespace ClassLibraryMessagerCenter.Message
{
    /// <summary>
    /// 客服留言（在线服务的本地替身）。
    /// </summary>
    public class ClassMessage
    {
        private ClassSystemParameter SystemParameter;

        public ClassMessage(ClassSystemParameter SystemParameter)
        {
            this.SystemParameter = SystemParameter;
        }

        /// <summary>
        /// 未读留言：MessageLevel 为最高的留言级别（无/普通/重要/紧急），DS 的第一张表列出未读留言
        /// （消息类型, 标识码, 发送留言方）。CheckCycle（秒）不变。
        /// </summary>
        public bool GetUnreadMessageType(ref string MessageLevel, ref DataSet DS, ref int CheckCycle, ref string Warning)
        {
            DS = new DataSet();
            DataTable table = DS.Tables.Add("未读留言");
            table.Columns.Add("消息类型", typeof(string));
            table.Columns.Add("标识码", typeof(string));
            table.Columns.Add("发送留言方", typeof(string));
            MessageLevel = "无";
            Warning = "";
            return true;
        }

        // 交给在线服务的客服评价（标识码, 评价）
        public static readonly System.Collections.Generic.List<string[]> Evaluations = new System.Collections.Generic.List<string[]>();

        /// <summary>
        /// 评价客服的一次服务（EvaluateBillCode 为留言的标识码）。
        /// </summary>
        public bool EvaluateKF(string EvaluateBillCode, string Evaluate, ref string Warning)
        {
            Evaluations.Add(new string[] { EvaluateBillCode, Evaluate });
            return true;
        }
    }
}
