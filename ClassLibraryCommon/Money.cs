/*
 * Formats amounts for printing. getMoneyFormatString fixes two decimals. GetCnString rounds to
 * fen, splits the amount into yuan, jiao and fen, and builds the uppercase Chinese form.
 * IntegerString spells the yuan digits in groups of four, using the digit, unit and group-unit
 * tables.
 */
using System;

namespace ClassLibraryCommon
{
    /// <summary>
    /// 金额的打印格式。
    /// </summary>
    public class Money
    {
        private static readonly string[] Digits = { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };
        private static readonly string[] Units = { "", "拾", "佰", "仟" };
        private static readonly string[] GroupUnits = { "", "万", "亿", "万" };

        /// <summary>
        /// 金额两位小数（例：1234.5 为 1234.50）。不是数字时（如“受保护数据”）原样返回。
        /// </summary>
        public static string getMoneyFormatString(string Money)
        {
            decimal d;
            if (decimal.TryParse(Money.Trim(), out d))
            {
                return d.ToString("0.00");
            }
            return Money;
        }

        /// <summary>
        /// 人民币大写金额，按分四舍五入（例：1001.5 为 壹仟零壹元伍角整，0.05 为 伍分）。
        /// 整数部分最多14位。
        /// </summary>
        public static string GetCnString(string Money)
        {
            // decimal.Parse throws on text that is not a number, so callers must pass numeric
            // text.
            decimal amount = Math.Round(decimal.Parse(Money.Trim()), 2, MidpointRounding.AwayFromZero);
            string sign = "";
            if (amount < 0)
            {
                sign = "负";
                amount = -amount;
            }
            long yuan = (long)decimal.Truncate(amount);
            // After rounding, the fraction has at most two digits, so multiplying by 100 gives
            // whole fen. For 10.05, yuan is 10, jiao 0 and fen 5, which yields 壹拾元零伍分.
            int fen = (int)((amount - yuan) * 100);
            int jiao = fen / 10;
            fen = fen % 10;

            string result = "";
            if (yuan > 0)
            {
                result = IntegerString(yuan.ToString()) + "元";
            }
            if (jiao == 0 && fen == 0)
            {
                return sign + (yuan > 0 ? result : "零元") + "整";
            }
            if (jiao > 0)
            {
                result += Digits[jiao] + "角";
            }
            else if (yuan > 0)
            {
                result += "零";
            }
            if (fen > 0)
            {
                result += Digits[fen] + "分";
            }
            else
            {
                result += "整";
            }
            return sign + result;
        }

        private static string IntegerString(string number)
        {
            string result = "";
            bool zero = false;
            bool groupHasDigit = false;
            for (int i = 0; i < number.Length; i++)
            {
                int digit = number[i] - '0';
                // position counts from the right. position % 4 picks 拾, 佰 or 仟 within a group, and
                // position / 4 picks the group unit at each group boundary.
                int position = number.Length - 1 - i;
                if (digit == 0)
                {
                    zero = true;
                }
                else
                {
                    // A run of zeros collapses into one 零, written only when a nonzero digit
                    // follows and something precedes it; for 100001 the result is 壹拾万零壹.
                    if (zero && result != "")
                    {
                        result += "零";
                    }
                    zero = false;
                    result += Digits[digit] + Units[position % 4];
                    groupHasDigit = true;
                }
                if (position % 4 == 0)
                {
                    // “亿”在万亿以上有数字时也要写（例：1000000000000 为 壹万亿）
                    if (groupHasDigit || (position == 8 && result != ""))
                    {
                        result += GroupUnits[position / 4];
                    }
                    groupHasDigit = false;
                }
            }
            return result;
        }
    }
}
