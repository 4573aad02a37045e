using System;

namespace WELNOTIA.Utility
{
    public static class UnixTimestamp
    {
        /// <summary>
        /// Milliseconds since 1970-01-01 UTC; a local time is converted to UTC first.
        /// </summary>
        public static long ToMilliseconds(DateTime time)
        {
            return new DateTimeOffset(time).ToUnixTimeMilliseconds();
        }

        public static DateTime FromMilliseconds(long milliseconds)
        {
            return DateTimeOffset.FromUnixTimeMilliseconds(milliseconds).LocalDateTime;
        }
    }
}
