using System;
using Ufida.T.EAP.Logging;

namespace Lanmeria.TP.EAP
{
    /// <summary>
    /// The system log of the Lanmeria services.
    /// </summary>
    public static class SystemLogger
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(SystemLogger));

        public static void Debug(string message)
        {
            Log.Debug(message);
        }

        /// <summary>
        /// Logs the error of an operation (title) at its place (source).
        /// </summary>
        public static void SaveLog(string title, string source, Exception ex)
        {
            Log.Error(title + " (" + source + ")", ex);
        }
    }
}
