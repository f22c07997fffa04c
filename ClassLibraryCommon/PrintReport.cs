/*
 * Prints a LocalReport as plain text. printReport flattens the report's parameters and data
 * sources into a list of lines. PrintDocument then raises PrintPage repeatedly, and the handler
 * draws as many lines as fit on each page, continuing where the previous page stopped. The line
 * list, the position and the font are instance fields shared by these two methods, so one instance
 * prints one report at a time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;

namespace ClassLibraryCommon
{
    /// <summary>
    /// 打印报表：把 LocalReport 的参数（名称 = 值）和各数据源的行作为文本行，经 PrintDocument 打印。
    /// mode 为 0 时横向打印，其他值纵向打印。
    /// </summary>
    public class PrintReport
    {
        /// <summary>
        /// 打印所用的 PrintController；为 null 时用 PrintDocument 自带的（送往打印机）。
        /// 没有打印机的机器（运行、测试）可设为 PreviewPrintController 等。
        /// </summary>
        public static PrintController Controller = null;

        private List<string> lines;
        private int nextLine;
        private Font font;

        public void printReport(Microsoft.Reporting.WinForms.LocalReport report, int mode)
        {
            lines = GetLines(report);
            // Reset before each print so that a reused instance starts again at the first line.
            nextLine = 0;
            font = new Font(FontFamily.GenericSansSerif, 10);
            PrintDocument printDocument = new PrintDocument();
            printDocument.DocumentName = report.ReportEmbeddedResource;
            printDocument.DefaultPageSettings.Landscape = mode == 0;
            if (Controller != null)
            {
                printDocument.PrintController = Controller;
            }
            printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
            try
            {
                printDocument.Print();
            }
            finally
            {
                // The document and the font are disposed even when Print throws.
                printDocument.Dispose();
                font.Dispose();
            }
        }

        /// <summary>
        /// 报表的文本行：每个参数一行，再按数据源各列出列名和每一行的值（以制表符分隔）。
        /// </summary>
        private static List<string> GetLines(Microsoft.Reporting.WinForms.LocalReport report)
        {
            List<string> result = new List<string>();
            foreach (Microsoft.Reporting.WinForms.ReportParameterInfo parameter in report.GetParameters())
            {
                result.Add(parameter.Name + " = " + string.Join(", ", new List<string>(parameter.Values).ToArray()));
            }
            foreach (Microsoft.Reporting.WinForms.ReportDataSource dataSource in report.DataSources)
            {
                result.Add("");
                result.Add(dataSource.Name);
                // A DataTable is read through its DefaultView, whose DataRowView items expose the
                // columns as properties. Any other value must be enumerable; otherwise the source
                // prints only its blank line and its name.
                IEnumerable rows = dataSource.Value is DataTable ? ((DataTable)dataSource.Value).DefaultView : dataSource.Value as IEnumerable;
                if (rows == null)
                {
                    continue;
                }
                // Column names come from the first row only, so an empty source gets no header
                // line.
                bool header = true;
                foreach (object row in rows)
                {
                    PropertyDescriptorCollection columns = TypeDescriptor.GetProperties(row);
                    List<string> names = new List<string>();
                    List<string> values = new List<string>();
                    foreach (PropertyDescriptor column in columns)
                    {
                        names.Add(column.Name);
                        object value = column.GetValue(row);
                        values.Add(value == null ? "" : value.ToString());
                    }
                    if (header)
                    {
                        result.Add(string.Join("\t", names.ToArray()));
                        header = false;
                    }
                    result.Add(string.Join("\t", values.ToArray()));
                }
            }
            return result;
        }

        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            float lineHeight = font.GetHeight(e.Graphics);
            float y = e.MarginBounds.Top;
            // A line is drawn only if it fits completely above the bottom margin. With top 100,
            // bottom 1000 and line height 20, y runs from 100 to 980, giving 45 lines per page.
            while (nextLine < lines.Count && y + lineHeight <= e.MarginBounds.Bottom)
            {
                e.Graphics.DrawString(lines[nextLine], font, Brushes.Black, e.MarginBounds.Left, y);
                y += lineHeight;
                nextLine++;
            }
            // Setting HasMorePages makes PrintDocument call this handler again for the next page,
            // with nextLine carrying over.
            e.HasMorePages = nextLine < lines.Count;
        }
    }
}
