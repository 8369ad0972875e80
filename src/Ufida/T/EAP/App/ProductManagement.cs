using System.Configuration;

namespace Ufida.T.EAP.App
{
    /// <summary>
    /// The apps and editions the product is sold as.
    /// </summary>
    public static class ProductManagement
    {
        public const string APP_FROM_APP_B2BRETAIL = "B2BRetail";

        public const string VERSION_TYPE_PERSONAL = "Personal";

        /// <summary>
        /// The apps sold to consumers.
        /// </summary>
        public static readonly string[] ToC = { "TransportApp", "DeviceApp" };

        /// <summary>
        /// "1" when exchange rates are used (appSettings IsExchangeRate).
        /// </summary>
        public static string IS_EXCHANGE_RATE
        {
            get { return ConfigurationManager.AppSettings["IsExchangeRate"] ?? "0"; }
        }
    }
}
