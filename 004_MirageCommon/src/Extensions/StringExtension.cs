/*
 * Assorted string helpers. SecondsToString splits a second count into days, hours, minutes and
 * seconds, and formats each remainder by calling itself.
 */
using System;
using System.Text;
using System.Linq;

namespace Mirage.Common.Extensions
{
    public static class StringExtension
    {
        // <summary>
        // 判断字符串是否为 null 或空（””）。
        // </summary>
        // <param name="str">要检测的字符串。</param>
        // <returns>如果字符串为 null 或空（””），则返回 true；否则返回 false。</returns>
        public static bool IsNullOrEmpty(this string str)
        {
            // 只对去掉多余空字符后的字符串进行判断
            return String.IsNullOrEmpty(str) || String.IsNullOrEmpty(str.Trim());
        }

        /// <summary>
        /// 将字符串重复指定的次数。
        /// </summary>
        /// <param name="symbol">要重复的字符串。</param>
        /// <param name="count">字符串重复的次数。</param>
        /// <returns>由重复的指定字符串组成的字符串。如果字符串为 ""，则返回空字符串。</returns>
        public static String Repeat(this String symbol, Int32 count)
        {
            // One-character strings go through the char overload; an empty string yields an empty
            // result on the general path.
            if (symbol.Length == 1)
                return symbol[0].Repeat(count);

            return String.Concat(Enumerable.Repeat(symbol, count).ToArray());
        }

        public static String Capitalize(this String text)
        {
            if (!String.IsNullOrEmpty(text))
            {
                // Only the first character is upper-cased, using the current culture, and the rest
                // is kept as it is; null or empty input gives String.Empty.
                return Char.ToUpper(text[0]) + text.Substring(1, text.Length - 1);
            }

            return String.Empty;
        }

        // <summary>
        // 将 byte[]格式化为十六进制的字符串
        // </summary>
        // <param name="byteArray">要格式化的数组</param>
        public static String ToHexString(this Byte[] byteArray)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Byte b in byteArray)
            {
                // Each byte becomes two uppercase hex digits and a space. For example, {10, 255}
                // gives "0A FF" once TrimEnd removes the last space; an empty array gives an empty
                // string.
                sb.AppendFormat("{0:X2} ", b);
            }
            return sb.ToString().TrimEnd();
        }

        public static String SecondsToString(this Int32 seconds)
        {
            // Zero or a negative value gives an empty string, which is also how an exact remainder
            // of zero drops out of the recursive calls below.
            if (seconds <= 0)
            {
                return String.Empty;
            }

            if (seconds < 60)
            {
                return String.Format("{0}秒", seconds);
            }
            else if (seconds < 3600)
            {
                if (seconds % 60 != 0)
                {
                    return String.Format("{0}分{1}", seconds / 60, (seconds % 60).SecondsToString());
                }
                else
                {
                    return String.Format("{0}分钟", seconds / 60);
                }
            }
            else if (seconds < 3600 * 24)
            {
                // Example: 3725 is 1 hour with a remainder of 125, which recurses to 2 minutes and
                // 5 seconds. For 3600 the remainder is 0, so only the hour part is printed.
                return String.Format("{0}小时{1}", seconds / 3600, (seconds % 3600).SecondsToString());
            }
            else
            {
                return String.Format("{0}天{1}", seconds / (3600 * 24), (seconds % (3600 * 24)).SecondsToString());
            }
        }
    }
}
