using System;
using System.Windows.Forms;

namespace ClassLibraryCommon
{
    /// <summary>
    /// 界面公用方法。
    /// </summary>
    public class ClassInterface
    {
        /// <summary>
        /// 输入法设为半角：窗体上所有控件（含子控件）的 ImeMode 设为 Hangul。
        /// </summary>
        public static void SetImeToHangul(Control.ControlCollection Controls)
        {
            foreach (Control control in Controls)
            {
                control.ImeMode = ImeMode.Hangul;
                SetImeToHangul(control.Controls);
            }
        }

        /// <summary>
        /// 列宽合计小于表格可见宽度时，把差额加到最后一个可见列上，使各列铺满表格。
        /// </summary>
        public static void ResizeDataGridView(ref DataGridView paraDataGridView)
        {
            int width = paraDataGridView.ClientSize.Width;
            if (paraDataGridView.RowHeadersVisible)
            {
                width -= paraDataGridView.RowHeadersWidth;
            }
            // 行高合计超过可见高度时有竖滚动条
            int height = paraDataGridView.Rows.GetRowsHeight(DataGridViewElementStates.Visible);
            if (paraDataGridView.ColumnHeadersVisible)
            {
                height += paraDataGridView.ColumnHeadersHeight;
            }
            if (height > paraDataGridView.ClientSize.Height)
            {
                width -= SystemInformation.VerticalScrollBarWidth;
            }

            int total = 0;
            DataGridViewColumn lastColumn = null;
            foreach (DataGridViewColumn column in paraDataGridView.Columns)
            {
                if (column.Visible)
                {
                    total += column.Width;
                    lastColumn = column;
                }
            }
            if (lastColumn != null && total < width)
            {
                lastColumn.Width += width - total;
            }
        }
    }
}
