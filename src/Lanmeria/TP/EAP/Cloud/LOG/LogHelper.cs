using Ufida.T.EAP.Logging;

namespace Lanmeria.TP.EAP.Cloud.LOG
{
    /// <summary>
    /// The collaboration app's log (CollaborationApp).
    /// </summary>
    public static class LogHelper
    {
        private static readonly ILog log = LogFactory.GetLogger("CollaborationApp");

        public static void Info(string message)
        {
            log.Info(message);
        }

        public static void Error(string message)
        {
            log.Error(message);
        }
    }
}
