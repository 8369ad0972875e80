using System;

namespace Ufida.T.EAP.AopBase.Melverel.Tracer
{
    /// <summary>
    /// Time stamps of trace tags.
    /// </summary>
    public static class DateTimeExtensions
    {
        /// <summary>
        /// The milliseconds since 1970-01-01 UTC.
        /// </summary>
        public static long ConvertToLongTimeStamp(this DateTime time)
        {
            return (long)(time.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
        }
    }
}
