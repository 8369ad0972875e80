using Lanmeria.TP.EAP;

namespace Lanmeria.TP.EAP.Cloud.DTO.Common
{
    /// <summary>
    /// 企业应用信息: the enterprise app of the management backend, from the settings (appSettings
    /// CloudApp_Url, CloudApp_ID, CloudApp_SpecialUrl).
    /// </summary>
    public static class CloudApplicationInfo
    {
        /// <summary>
        /// The management backend's action that gives the T user source.
        /// </summary>
        public const string MBAction_GettUserSource = "GettUserSource";

        /// <summary>
        /// 企业应用的链接
        /// </summary>
        public static string CloudApp_Url
        {
            get { return ConfigurationUtility.GetConfigValue("CloudApp_Url"); }
        }

        /// <summary>
        /// 企业应用的菜单ID
        /// </summary>
        public static string CloudApp_ID
        {
            get { return ConfigurationUtility.GetConfigValue("CloudApp_ID"); }
        }

        /// <summary>
        /// The address the enterprise app sends a joined user back through, before the item's own link.
        /// </summary>
        public static string SpecialUrl
        {
            get { return ConfigurationUtility.GetConfigValue("CloudApp_SpecialUrl"); }
        }
    }
}
