using System;
using System.Configuration;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// Session and store settings, read from the appSettings of the configuration file, each
    /// with its default when absent.
    /// </summary>
    public sealed class ConfigUtil
    {
        /// <summary>
        /// Seconds a session may stay unused (20 minutes by default).
        /// </summary>
        public static int sessionTimeout = GetInt("SessionTimeout", 20 * 60);

        /// <summary>
        /// Milliseconds before the first session timeout check, and between checks.
        /// </summary>
        public static int sessionTimeoutInitCheckDelay = GetInt("SessionTimeoutInitCheckDelay", 60 * 1000);
        public static int sessionTimeoutIntervalCheckDelay = GetInt("SessionTimeoutIntervalCheckDelay", 60 * 1000);

        public static bool EnableCluster = GetBool("EnableCluster", false);
        public static bool EnableMutex = GetBool("EnableMutex", false);

        public static string DiskStorePath = ConfigurationManager.AppSettings["DiskStorePath"] ?? System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", "session");

        /// <summary>
        /// The route whose data context checks a session.
        /// </summary>
        public static string DefaultRoute = ConfigurationManager.AppSettings["DefaultRoute"] ?? "default";

        private ConfigUtil()
        {
        }

        private static int GetInt(string name, int defaultValue)
        {
            int value;
            return int.TryParse(ConfigurationManager.AppSettings[name], out value) ? value : defaultValue;
        }

        private static bool GetBool(string name, bool defaultValue)
        {
            bool value;
            return bool.TryParse(ConfigurationManager.AppSettings[name], out value) ? value : defaultValue;
        }
    }
}
