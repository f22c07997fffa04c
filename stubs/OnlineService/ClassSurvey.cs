// Stand-in for the maker's online survey service: it holds only the questions put into it, none on a new machine.
using System;
using System.Data;
using ClassLibraryData;

namespace ClassLibraryOperation.Survey
{
    /// <summary>
    /// 问卷调查（原为在线服务）：本地替代，只有放进来的问题；新装的电脑上没有问题。
    /// </summary>
    public class ClassSurvey
    {
        private ClassSystemParameter SystemParameter;
        public DataSet QuestionListDS = new DataSet();
        public int RowCount = 0;

        public ClassSurvey(ClassSystemParameter systemParameter)
        {
            SystemParameter = systemParameter;
        }

        /// <summary>
        /// 装载问题列表：表的列为 问题编号、问题、答案1～答案4。
        /// </summary>
        public bool Load(ref string ErrorMessage)
        {
            DataTable table = new DataTable("问卷调查");
            table.Columns.Add("问题编号", typeof(string));
            table.Columns.Add("问题", typeof(string));
            table.Columns.Add("答案1", typeof(string));
            table.Columns.Add("答案2", typeof(string));
            table.Columns.Add("答案3", typeof(string));
            table.Columns.Add("答案4", typeof(string));
            QuestionListDS = new DataSet();
            QuestionListDS.Tables.Add(table);
            RowCount = table.Rows.Count;
            return true;
        }
    }
}
