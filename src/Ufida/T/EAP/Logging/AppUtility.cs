using System;
using System.Collections.Generic;
using System.Configuration;
using System.Text;
using Newtonsoft.Json;
using Ufida.T.EAP.DataStruct.Context;

namespace Ufida.T.EAP.Logging
{
    /// <summary>
    /// The cloud app's context and helpers: the signed-in user, this web instance, logs and JSON.
    /// </summary>
    public static class AppUtility
    {
        /// <summary>
        /// The kind of database of the accounts (IdSrcDatabase): the transactions' one.
        /// </summary>
        public const string DATABASE_TYPE_OLTP = "OLTP";

        /// <summary>
        /// The kind of web app of the product (IdSrcWebApp).
        /// </summary>
        public const string WEBAPPSERVERTYPE_T = "T";

        /// <summary>
        /// The signed-in user (its DataSource and UserID), null outside a session.
        /// </summary>
        public static UserInfo Current
        {
            get { return TPContext.Current.User; }
        }

        /// <summary>
        /// This web instance's address and port, the settings ServiceIp and ServicePort.
        /// </summary>
        public static string ServiceIp
        {
            get { return ConfigurationManager.AppSettings["ServiceIp"]; }
        }

        public static int ServicePort
        {
            get
            {
                int port;
                return int.TryParse(ConfigurationManager.AppSettings["ServicePort"], out port) ? port : 0;
            }
        }

        public static ILog GetLog(Type type)
        {
            return LogFactory.GetLog(type);
        }

        public static string JsonToString(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        /// <summary>
        /// The bytes of a Base64 text whose content is itself Base64 text.
        /// </summary>
        public static byte[] Convert(string base64)
        {
            return System.Convert.FromBase64String(Encoding.UTF8.GetString(System.Convert.FromBase64String(base64)));
        }

        public static class JSLikeArrayUtility
        {
            /// <summary>
            /// The list as a JavaScript array, e.g. ["a","b"].
            /// </summary>
            public static string toString(List<string> list)
            {
                return JsonConvert.SerializeObject(list);
            }
        }
    }
}
