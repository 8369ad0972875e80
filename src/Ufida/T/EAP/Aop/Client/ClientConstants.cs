using System.Configuration;

namespace Ufida.T.EAP.Aop.Client
{
    /// <summary>
    /// The rest of ClientConstants: the client's settings, read from the appSettings. Calls run
    /// in-process (LocalCall) unless the LocalCall setting is false.
    /// </summary>
    public sealed partial class ClientConstants
    {
        static ClientConstants()
        {
            localCall = GetBool("LocalCall", true);
            protocol = localCall ? Protocol.LocalCall : Protocol.Http;
            host = GetParameterValue("Host");
            port = GetInt("Port", 0);
            httpcallUrl = GetParameterValue("HttpCallUrl");
        }

        public static string GetParameterValue(string name)
        {
            return ConfigurationManager.AppSettings[name];
        }

        public static int GetInt(string name, int defaultValue)
        {
            int value;
            return int.TryParse(GetParameterValue(name), out value) ? value : defaultValue;
        }

        public static bool GetBool(string name, bool defaultValue)
        {
            bool value;
            return bool.TryParse(GetParameterValue(name), out value) ? value : defaultValue;
        }

        /// <summary>
        /// The stamp that script URLs carry so browsers fetch them again: the time the site
        /// first asked for it.
        /// </summary>
        public static string GetTS()
        {
            if (ts == null)
            {
                ts = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            }
            return ts;
        }

        /// <summary>
        /// A number of the build information (its setting), 0 when unset.
        /// </summary>
        public static int GetBuildInfoNo(string name)
        {
            return GetInt(name, 0);
        }
    }
}
