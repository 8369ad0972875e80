using System.Configuration;

namespace Lanmeria.TP.EAP
{
    /// <summary>
    /// The local configuration: the appSettings of the host's config file (web.config in the
    /// site). The cloud addresses there point at this machine.
    /// </summary>
    public static class ConfigurationUtility
    {
        /// <summary>
        /// The value of the setting, null when it is not set.
        /// </summary>
        public static string GetConfigValue(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }
    }
}
