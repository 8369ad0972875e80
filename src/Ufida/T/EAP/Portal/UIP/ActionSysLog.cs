using System;
using Ufida.T.EAP.Logging;

namespace Ufida.T.EAP.Portal.UIP
{
    /// <summary>
    /// The log of the portal's loading times.
    /// </summary>
    public class ActionSysLog
    {
        private static readonly ILog log = LoggingService.GetLogger("PortalLoadTime");

        public void LogPortalLoadItemTime(string item, TimeSpan time)
        {
            log.Info(item + ": " + (long)time.TotalMilliseconds + "ms");
        }

        /// <summary>
        /// The same, at debug level.
        /// </summary>
        public void LogPortalLoadItemTime2(string item, TimeSpan time)
        {
            log.Debug(item + ": " + (long)time.TotalMilliseconds + "ms");
        }
    }
}
