using System;

namespace Mirage.Common.Extensions
{
    public static class GenericExtension
    {
        // <summary>
        // 将当前数值表达为天数的 <see cref="TimeSpan"/>。
        // </summary>
        public static TimeSpan TsDays<T>(this T d)
        {
            return TimeSpan.FromDays(Convert.ToDouble(d));
        }

        // <summary>
        // 将当前数值表达为小时的 <see cref="TimeSpan"/>。
        // </summary>
        public static TimeSpan TsHours<T>(this T h)
        {
            return TimeSpan.FromHours(Convert.ToDouble(h));
        }

        // <summary>
        // 将当前数值表达为分钟的 <see cref="TimeSpan"/>。
        // </summary>
        public static TimeSpan TsMinutes<T>(this T m)
        {
            return TimeSpan.FromMinutes(Convert.ToDouble(m));
        }

        // <summary>
        // 将当前数值表达为秒的 <see cref="TimeSpan"/>。
        // </summary>
        public static TimeSpan TsSeconds<T>(this T s)
        {
            return TimeSpan.FromSeconds(Convert.ToDouble(s));
        }

        // <summary>
        // 将当前数值表达为毫秒的 <see cref="TimeSpan"/>。
        // </summary>
        public static TimeSpan TsMilliSeconds<T>(this T ms)
        {
            return TimeSpan.FromMilliseconds(Convert.ToDouble(ms));
        }

        // <summary>
        // 将当前数值表达为天数的秒数。
        // </summary>
        public static double Days<T>(this T d)
        {
            // The result is in seconds, not days: 2.Days() returns 172800.
            return TimeSpan.FromDays(Convert.ToDouble(d)).TotalSeconds;
        }

        // <summary>
        // 将当前数值表达为小时的秒数。
        // </summary>
        public static double Hours<T>(this T h)
        {
            // In seconds as well: 3.Hours() returns 10800.
            return TimeSpan.FromHours(Convert.ToDouble(h)).TotalSeconds;
        }

        // <summary>
        // 将当前数值表达为分钟的秒数。
        // </summary>
        public static double Minutes<T>(this T m)
        {
            // 2.5.Minutes() returns 150.
            return TimeSpan.FromMinutes(Convert.ToDouble(m)).TotalSeconds;
        }

        // <summary>
        // 将当前数值表达为秒数。
        // </summary>
        public static double Seconds<T>(this T s)
        {
            return TimeSpan.FromSeconds(Convert.ToDouble(s)).TotalSeconds;
        }

        // <summary>
        // 将当前数值表达为毫秒的秒数。
        // </summary>
        public static double MilliSeconds<T>(this T ms)
        {
            // Still in seconds, so 1500.MilliSeconds() returns 1.5.
            return TimeSpan.FromMilliseconds(Convert.ToDouble(ms)).TotalSeconds;
        }
    }
}
