/*
 * Static helpers that check and convert input text and handle a few combo box, DataSet and
 * file-dialog chores, with no shared state. CheckStringLength appends to the caller's error
 * string, so several checks can collect their messages in one place. When parsing fails, the
 * conversions fall back to 0 or to the input unchanged.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ClassLibraryCommon
{
    /// <summary>
    /// 数据检查与转换的公用方法。
    /// </summary>
    public class ClassData
    {
        /// <summary>
        /// 数据库密码：SQLite 数据文件没有密码。
        /// </summary>
        public static string GetDBPWD()
        {
            return "";
        }

        /// <summary>
        /// 把网址的主机部分换成服务器地址（服务器地址为空时网址不变）。
        /// 例：http://localhost/WebServiceUser.asmx 与 “www.a.com:8080” 得 http://www.a.com:8080/WebServiceUser.asmx。
        /// </summary>
        public static void SetUrl(ref string Url, string ServerAddress)
        {
            if (ServerAddress == "")
            {
                return;
            }
            // Url must be absolute or the Uri constructor throws. Only the scheme, path and query
            // are kept, so the old host, port and any fragment are dropped.
            Uri uri = new Uri(Url);
            Url = uri.Scheme + "://" + ServerAddress + uri.PathAndQuery;
        }

        /// <summary>
        /// 数字：可带正负号，整数部分不超过14位，小数点后最多6位。
        /// </summary>
        public static bool IsValidNumber(string Number)
        {
            // "-12.345" passes. ".5", "5.", "1e3", spaces and a 15-digit integer part all fail.
            return Regex.IsMatch(Number, "^[+-]?[0-9]{1,14}(\\.[0-9]{1,6})?$");
        }

        /// <summary>
        /// 数字（同上）；NotNegative 为 true 时不能为负数。
        /// </summary>
        public static bool IsValidNumber(string Number, bool NotNegative)
        {
            if (NotNegative)
            {
                // "+3" and "3.5" pass; "-0" fails even though it equals zero.
                return Regex.IsMatch(Number, "^[+]?[0-9]{1,14}(\\.[0-9]{1,6})?$");
            }
            return IsValidNumber(Number);
        }

        /// <summary>
        /// 整数：只由数字 0-9 组成，不限位数。
        /// </summary>
        public static bool IsValidInteger(string Number)
        {
            // No sign is allowed and the empty string fails. A long digit string passes even if it
            // would not fit in an int.
            return Regex.IsMatch(Number, "^[0-9]+$");
        }

        /// <summary>
        /// 检查长度：超过 MaxLength 个字符时在 ErrorMessage 后追加一条提示并返回 false。
        /// </summary>
        public static bool CheckStringLength(string Text, int MaxLength, string ItemName, ref string ErrorMessage)
        {
            // Length counts UTF-16 characters, so each Chinese character counts as one toward
            // MaxLength.
            if (Text.Length > MaxLength)
            {
                ErrorMessage += "“" + ItemName + "”的长度不能超过" + MaxLength.ToString() + "个字符。\n";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 金额显示格式：至少两位、至多六位小数（例：12.5 显示为 12.50）。不是数字时原样返回。
        /// </summary>
        public static string MoneyFormat(string Money)
        {
            decimal d;
            if (decimal.TryParse(Money, out d))
            {
                // Pads to two decimals and rounds past six: "3" gives "3.00" and "1.2345678" gives
                // "1.234568". Parsing and output follow the current culture.
                return d.ToString("0.00####");
            }
            return Money;
        }

        /// <summary>
        /// 转为数字：不是数字（含空串）时为 0。
        /// </summary>
        public static decimal ToDecimal(string Number)
        {
            decimal d;
            if (decimal.TryParse(Number, out d))
            {
                return d;
            }
            return 0;
        }

        /// <summary>
        /// 下拉框中显示文字等于 ItemName 的项的序号，没有时为 -1。
        /// </summary>
        public static int GetItemIndex(ComboBox paraComboBox, string ItemName)
        {
            for (int i = 0; i < paraComboBox.Items.Count; i++)
            {
                // Compares displayed text through GetItemText, so bound objects match by their
                // shown string; the first match wins.
                if (paraComboBox.GetItemText(paraComboBox.Items[i]) == ItemName)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 下拉框选中显示文字等于 Text 的项；没有这一项时把 Text 写入下拉框的文字。
        /// </summary>
        public static void SetText(ref ComboBox paraComboBox, string Text)
        {
            int index = GetItemIndex(paraComboBox, Text);
            if (index >= 0)
            {
                paraComboBox.SelectedIndex = index;
            }
            else
            {
                // When no item matches, this sets only the text, and any previous selection index
                // may be lost.
                paraComboBox.Text = Text;
            }
        }

        /// <summary>
        /// 按排序表达式（如 “商品编号,商品名称”）排序后的第一张表，放在一个新的数据集中。
        /// </summary>
        public static DataSet SortDataSet(DataSet DS, string Sort)
        {
            DataSet result = new DataSet(DS.DataSetName);
            // The empty filter with CurrentRows keeps every row not marked deleted. Only Tables[0]
            // is copied into the result; any other tables are left out.
            DataView view = new DataView(DS.Tables[0], "", Sort, DataViewRowState.CurrentRows);
            result.Tables.Add(view.ToTable(DS.Tables[0].TableName));
            return result;
        }

        /// <summary>
        /// 选择一个 Excel 文件；用户取消时为 ""。
        /// </summary>
        public static string OpenExcelFile()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = "选择Excel文件";
                dialog.Filter = "Excel文件(*.xls;*.xlsx)|*.xls;*.xlsx";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    return dialog.FileName;
                }
            }
            return "";
        }
    }
}
