/*
 * Builds a string of one character repeated count times; a count of 0 gives an empty string and a
 * negative count throws ArgumentOutOfRangeException.
 */
using System;

namespace Mirage.Common.Extensions
{
    public static class CharExtension
    {
        /// <summary>
        /// 将字符重复指定的次数。
        /// </summary>
        /// <param name="symbol">要重复的字符。</param>
        /// <param name="count">字符重复的次数。</param>
        /// <returns>由重复的指定字符组成的字符串。</returns>
        public static string Repeat(this Char symbol, Int32 count)
        {
            return new String(symbol, count);
        }
    }
}
