using System.Configuration;

namespace Ufida.T.EAP.GZQ.UIP
{
    /// <summary>
    /// The data hub platform.
    /// </summary>
    public static class UDHPUtil
    {
        /// <summary>
        /// The connection of the data source to the hub (appSettings UDHPSourceConn).
        /// </summary>
        public static string GetSourceConnValue()
        {
            return ConfigurationManager.AppSettings["UDHPSourceConn"];
        }
    }
}
