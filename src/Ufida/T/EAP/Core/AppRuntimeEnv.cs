using System.Threading;

namespace Ufida.T.EAP.Core
{
    /// <summary>
    /// The running application's environment.
    /// </summary>
    public static partial class AppRuntimeEnv
    {
        /// <summary>
        /// Socket buffer and read sizes of the server's connections, and the idle time (ms)
        /// after which a connection is checked.
        /// </summary>
        public const int PUB_BUFFER_SIZE = 64 * 1024;
        public const int PUB_MAX_READ_BYTES = 64 * 1024;
        public const int PUB_MAX_IDLE_TIME = 90 * 1000;

        /// <summary>
        /// Whether the intercution pools live in the call context (true) or in the session's
        /// AOP cache of the handler (false).
        /// </summary>
        public static bool IntercutionMode = true;

        /// <summary>
        /// The handler whose session caches hold the intercution pools.
        /// </summary>
        public static object Handler_Cust = "Handler_Cust";

        /// <summary>
        /// Whether results carry the cache categories to refresh.
        /// </summary>
        public static bool Cache_flag = false;

        public static bool IS_TEST = false;
        public static bool IS_AOP_TEST = false;

        private static readonly System.Collections.Hashtable messageMapping = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());

        /// <summary>
        /// A setting of the configuration file: appSettings "section/key", else null.
        /// </summary>
        public static string GetGlobalConfigValue(string section, string key)
        {
            return System.Configuration.ConfigurationManager.AppSettings[section + "/" + key];
        }

        /// <summary>
        /// The messages kept by key for the connections of the server.
        /// </summary>
        public static MessageMapping GetMessageMapping()
        {
            return new MessageMapping(messageMapping);
        }

        /// <summary>
        /// Messages by key.
        /// </summary>
        public sealed class MessageMapping
        {
            private readonly System.Collections.Hashtable table;

            internal MessageMapping(System.Collections.Hashtable table)
            {
                this.table = table;
            }

            public void putMapping(string key, string message)
            {
                table[key] = message;
            }

            public string getMapping(string key)
            {
                return (string)table[key];
            }
        }
        /// <summary>
        /// The language the request runs in (the UI culture name, e.g. zh-CN).
        /// </summary>
        public static string GetLanguageVersion()
        {
            return Thread.CurrentThread.CurrentUICulture.Name;
        }
    }
}
