/*
 * Static WinForms helpers for list forms: building bound grid columns and toolbar buttons, reading
 * and selecting grid rows by column name, stretching columns and setting the IME mode.
 * FormWarehouseInfo builds its layout with NewColumn and SetButton. It then finds rows with
 * CurrentValue and SelectRow, keyed on the column names NewColumn gave.
 */
using System;
using System.Drawing;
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
            // Example: client width 500 minus 40 of row headers and a 17-pixel scrollbar leaves
            // 443. Visible columns totalling 400 then make the last one 43 wider.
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
            // The height counts only visible rows plus the header; overflow means a vertical
            // scrollbar takes width from the columns.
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
            // Columns are never shrunk: when their total already reaches the width, nothing
            // changes.
            if (lastColumn != null && total < width)
            {
                lastColumn.Width += width - total;
            }
        }

        /// <summary>
        /// 列表的一列：列名和绑定的数据列都是 property。
        /// </summary>
        public static DataGridViewTextBoxColumn NewColumn(string property, string header)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = property;
            column.HeaderText = header;
            // Name equals DataPropertyName, so Cells[property] lookups in CurrentValue and
            // SelectRow use the bound field name.
            column.Name = property;
            return column;
        }

        public static DataGridViewTextBoxColumn NewColumn(string property, string header, int width)
        {
            DataGridViewTextBoxColumn column = NewColumn(property, header);
            column.Width = width;
            return column;
        }

        /// <summary>
        /// 列表窗体顶部一排按钮中的一个。
        /// </summary>
        public static void SetButton(Button button, string name, string text, int x, int tabIndex)
        {
            // The y position is fixed at 11 and the size at 88x23. FormWarehouseInfo spaces x by
            // 88 (6, 94, 182, 270) so its buttons sit edge to edge.
            button.Location = new Point(x, 11);
            button.Name = name;
            button.Size = new Size(88, 23);
            button.TabIndex = tabIndex;
            button.Text = text;
        }

        /// <summary>
        /// 加到按钮栏中的按钮。
        /// </summary>
        public static Button NewButton(FlowLayoutPanel panel, string name, string text, int width, EventHandler click)
        {
            Button b = new Button();
            b.Name = name;
            b.Text = text;
            b.Width = width;
            // The handler is attached before the button is added, and the panel's flow layout sets
            // the position.
            b.Click += click;
            panel.Controls.Add(b);
            return b;
        }

        /// <summary>
        /// 当前行 column 列的值，没有当前行时为空串。
        /// </summary>
        public static string CurrentValue(DataGridView grid, string column)
        {
            if (grid.CurrentRow == null)
            {
                return "";
            }
            // The column is looked up by name, for example "仓库名称", not by index.
            return grid.CurrentRow.Cells[column].Value.ToString();
        }

        /// <summary>
        /// 选中 column 列的值等于 value（不分大小写和首尾空格）的第一行。
        /// </summary>
        public static void SelectRow(DataGridView grid, string column, string value)
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                // Comparison trims both sides and upper-cases them with the current culture, so "
                // abc " matches "ABC".
                if (row.Cells[column].Value.ToString().Trim().ToUpper() == value.Trim().ToUpper())
                {
                    // Moving CurrentCell raises CurrentCellChanged, which in FormWarehouseInfo
                    // refills the name and memo boxes from the new row.
                    grid.CurrentCell = row.Cells[0];
                    break;
                }
            }
        }
    }
}
