using System;
using System.Configuration;
using System.IO;

namespace Ufida.T.EAP.Logging
{
    /// <summary>
    /// Where the log files go: the LogPath setting, else Enterprise/Log in the temporary folder.
    /// </summary>
    public sealed class LogConfiguration
    {
        public static readonly string _LOGDIR = ConfigurationManager.AppSettings["LogPath"] ?? Path.Combine(Path.GetTempPath(), "Enterprise", "Log");

        private LogConfiguration()
        {
        }
    }
}
