using Ufida.T.EAP.Logging;

namespace Lanmeria.TP.EAP.Cloud.LOG
{
    /// <summary>
    /// The cloud app's log (CloudYYLog).
    /// </summary>
    public static class CloudYYLog
    {
        private static readonly ILog log = LogFactory.GetLogger("CloudYYLog");

        /// <summary>
        /// Writes the line as an error (YYLog.cTpFlagError) or as information.
        /// </summary>
        public static void add(string flag, string message)
        {
            if (flag == YYLog.cTpFlagError)
            {
                log.Error(message);
            }
            else
            {
                log.Info(message);
            }
        }
    }
}
