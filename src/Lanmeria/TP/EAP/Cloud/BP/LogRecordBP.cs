using Ufida.T.EAP.Logging;

namespace Lanmeria.TP.EAP.Cloud.BP
{
    /// <summary>
    /// Records of the cloud upload kept in the local log, for checking them by hand later.
    /// </summary>
    public class LogRecordBP
    {
        private static readonly ILog log = LogFactory.GetLogger("RD.LogRecord");

        public void AddLogRecord(string record)
        {
            log.Info(record);
        }
    }
}
