/*
 * Converts between millisecond Unix timestamps and local DateTime values through one UTC epoch
 * constant.
 */
using System;

namespace SelmeVex.Utils
{
    /// <summary>
    /// 时间戳（1970-01-01 UTC 起的毫秒数）与本地时间的互转
    /// </summary>
    class TimeUtil
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// 毫秒时间戳转本地时间
        /// </summary>
        public static DateTime Convert2DateTime(long timestamp)
        {
            // AddMilliseconds works in UTC, and only the result is shifted to the machine's time
            // zone, so 3600000 gives one hour past the epoch in local time.
            return Epoch.AddMilliseconds(timestamp).ToLocalTime();
        }

        /// <summary>
        /// 时间转毫秒时间戳（未指定类型的时间按本地时间处理）
        /// </summary>
        public static double Convert2Timestamp(DateTime time)
        {
            return (time.ToUniversalTime() - Epoch).TotalMilliseconds;
        }
    }
}
