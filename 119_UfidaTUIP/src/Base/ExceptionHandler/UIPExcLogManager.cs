/*
 * Writes UI error entries to the UIPLog logger, each at Warn level.
 */
using Ufida.T.EAP.Logging;

namespace Ufida.T.UIP.Base.ExceptionHandler
{
    public class UIPExcLogManager
    {
        /// <summary>
        /// Created once, when the class is first used.
        /// </summary>
        private static ILog log = LogManager.GetLogger("UIPLog.log", "UIPLog");
        /// <summary>
        /// 记录LOG
        /// </summary>
        public static void AddLog(string logInfo)
        {
            log.Warn(logInfo);
        }
    }
}
