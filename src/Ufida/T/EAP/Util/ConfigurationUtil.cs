using System.Configuration;

namespace Ufida.T.EAP.Util
{
    /// <summary>
    /// Settings of the configuration file by name.
    /// </summary>
    public sealed class ConfigurationUtil
    {
        private ConfigurationUtil()
        {
        }

        /// <summary>
        /// The appSettings value of the name, else the default (the attribute is the value's).
        /// </summary>
        public static string GetConfigValue(string name, string defaultValue, string attribute)
        {
            return ConfigurationManager.AppSettings[name] ?? defaultValue;
        }
    }
}
