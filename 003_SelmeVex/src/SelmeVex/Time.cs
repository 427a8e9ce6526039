/*
 * Converts a local DateTime to seconds since 1970-01-01 in the current time zone (callers multiply
 * by 1000 for milliseconds).
 */
using System;

namespace SelmeVex
{
    public static class Time
    {
        public static long ConvertDateTimeInt(DateTime time)
        {
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));  // 当地时区
            return (long)(time - startTime).TotalSeconds;  // 相差秒数
        }
    }
}
