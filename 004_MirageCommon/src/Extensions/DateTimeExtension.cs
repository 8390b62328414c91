/*
 * Converts a DateTime to whole seconds since 1970-01-01 UTC, truncating toward zero; TICK_EPOCH is
 * the tick count of that moment.
 */
using System;

namespace Mirage.Common.Extensions
{
    public static class DateTimeExtension
    {
        const long TICK_EPOCH = 621355968000000000L;

        // <summary>
        // 获取从 1970.1.1 0:0:0 开始到当前时间相隔的总秒数。
        // </summary>
        public static long SecondsFromEpoch(this DateTime time)
        {
            return (time.ToUniversalTime().Ticks - TICK_EPOCH) / TimeSpan.TicksPerSecond;
        }
    }
}
