/*
 * Holds the list of exposed REST methods. The static aopConfigItems list is read once from the
 * RestMethods app setting when the type initializes. Items is a separate instance list that
 * nothing here fills.
 */
using Ufida.T.EAP.Mutex.Interface;
using Ufida.T.EAP.Net;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace Ufida.T.EAP.Rest
{
    /// <summary>
    /// Rest配置
    /// </summary>
    public class RestConfig
    {
        public List<RestConfigItem> Items { get; set; }

        /// <summary>
        /// 当前内部版本号
        /// </summary>
        public const string ServiceVersion = "V1";

        /// <summary>
        /// 开放的接口方法：web.config的RestMethods，各项为 接口名/方法名，以逗号分隔
        /// </summary>
        public static List<RestConfigItem> aopConfigItems = ReadItems(System.Configuration.ConfigurationManager.AppSettings["RestMethods"]);

        private static List<RestConfigItem> ReadItems(string setting)
        {
            List<RestConfigItem> items = new List<RestConfigItem>();
            // A missing setting gives an empty list, and empty segments are dropped. For example,
            // "IA/M1, IB" yields {IA, M1} and {IB, null}.
            foreach (string item in (setting ?? string.Empty).Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                // Only the whole entry is trimmed. Parts after the second '/' are ignored, and
                // "/M" gives an empty interface name.
                string[] names = item.Trim().Split('/');
                items.Add(new RestConfigItem() { InterfaceName = names[0], MethodName = names.Length > 1 ? names[1] : null });
            }
            return items;
        }
    }
    /// <summary>
    /// Rest配置每一项
    /// </summary>
    public class RestConfigItem
    {
        /// <summary>
        /// 服务商ID
        /// </summary>
        public string OrgId { get; set; }
        /// <summary>
        /// 访问接口名
        /// </summary>
        public string InterfaceName { get; set; }
        /// <summary>
        /// 访问方法名
        /// </summary>
        public string MethodName { get; set; }
    }
}
