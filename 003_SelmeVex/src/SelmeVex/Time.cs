/*
 * Converts a local DateTime to seconds since 1970-01-01 UTC (callers multiply by 1000 for
 * milliseconds).
 */
using System;

namespace SelmeVex
{
    public static class Time
    {
        public static long ConvertDateTimeInt(DateTime time)
        {
            return new DateTimeOffset(time).ToUnixTimeSeconds();
        }
    }
}
