using System.Configuration;

namespace Ufida.T.EAP.Util
{
    /// <summary>
    /// The deployment's fixed settings: the one account (data source) every token is issued for,
    /// and the framework settings by section and key. Config is null unless the deployment names
    /// its account (appSettings DsName).
    /// </summary>
    public sealed class ConfigurationSetting
    {
        private static readonly ConfigurationSetting config =
            ConfigurationManager.AppSettings["DsName"] == null ? null : new ConfigurationSetting(ConfigurationManager.AppSettings["DsName"]);

        private ConfigurationSetting(string dsName)
        {
            DsName = dsName;
        }

        public static ConfigurationSetting Config
        {
            get { return config; }
        }

        public string DsName { get; private set; }

        /// <summary>
        /// The appSettings value "section/key" (or "key" without a section).
        /// </summary>
        public string GetConfigValue(string section, string key)
        {
            return ConfigurationManager.AppSettings[section == null ? key : section + "/" + key];
        }
    }
}
