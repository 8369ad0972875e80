using System;

namespace Ufida.T.EAP.Logging
{
    /// <summary>
    /// The time stamp of log entries.
    /// </summary>
    public sealed class ClockItem
    {
        private ClockItem()
        {
        }

        public static DateTime getLastClock()
        {
            return DateTime.Now;
        }
    }
}
