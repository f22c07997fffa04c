/*
 * Reads and updates notes in table 记事 of the merchant database. Errors are appended to FaultDesc
 * without a trailing newline.
 */
using System;
using System.Data;

namespace ClassLibraryData
{
    /// <summary>
    /// 记事（备忘录）与提醒：商户数据库的“记事”表。
    /// </summary>
    public class ClassMemo
    {
        /// <summary>
        /// 读取记事时间或提醒时间落在 [StartTime, EndTime) 内的记事。出错时 FaultDesc 非空，返回空的 DataSet。
        /// </summary>
        public DataSet Load(DateTime StartTime, DateTime EndTime, ref string FaultDesc)
        {
            try
            {
                // A note is returned when either its own time or its reminder time falls in the
                // range; both tests use the same two parameters. Results are ordered by note time.
                return ClassDataBase.Query(ClassStaticData.LocalConnectionString,
                    "select 记事编号, 时间, 记事员工, 记事内容, 提醒类型, 提醒时间, 处理状态 from 记事 " +
                    "where (时间 >= @p0 and 时间 < @p1) or (提醒时间 >= @p0 and 提醒时间 < @p1) order by 时间",
                    StartTime, EndTime);
            }
            catch (Exception ex)
            {
                FaultDesc += ex.Message;
                return new DataSet();
            }
        }

        /// <summary>
        /// 设置一条要提醒的记事（按记事时间和记事内容）的处理状态，例如用户看过提醒后设为“已提醒”，不再提醒。
        /// </summary>
        public bool SetState(DateTime TheTime, string MemoContent, string State, ref string FaultDesc)
        {
            try
            {
                // Notes are matched by exact time and content, and only among reminder notes.
                // Every matching row gets the new state.
                ClassDataBase.Execute(ClassStaticData.LocalConnectionString,
                    "update 记事 set 处理状态 = @p0 where 时间 = @p1 and 记事内容 = @p2 and 提醒类型 = '提醒'",
                    State, TheTime, MemoContent);
                return true;
            }
            catch (Exception ex)
            {
                FaultDesc += ex.Message;
                return false;
            }
        }
    }
}
