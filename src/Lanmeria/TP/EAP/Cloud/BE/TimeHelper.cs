using System;

namespace Lanmeria.TP.EAP.Cloud.BE
{
    /// <summary>
    /// Unix time stamps: seconds since 1970-01-01 (UTC).
    /// </summary>
    public static class TimeHelper
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static int GetTimeStamp(DateTime time)
        {
            return (int)(time.ToUniversalTime() - Epoch).TotalSeconds;
        }

        /// <summary>
        /// The local time of the time stamp.
        /// </summary>
        public static DateTime FromUnixTime(long timeStamp)
        {
            return Epoch.AddSeconds(timeStamp).ToLocalTime();
        }
    }
}
