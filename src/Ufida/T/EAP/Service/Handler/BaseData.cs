using System;

namespace Ufida.T.EAP.Service.Handler
{
    /// <summary>
    /// A request or answer on a client connection: its code, session key, route and signal, the
    /// message, and the error when it failed.
    /// </summary>
    [Serializable]
    public class BaseData
    {
        /// <summary>
        /// The length of a message body read from the network.
        /// </summary>
        public static int NETWORK_MESSAGE_LEN = 8192;

        public string CODE { get; set; }
        public string KEY { get; set; }
        public int ROUTE { get; set; }
        public string SIGNAL { get; set; }
        public object MESSAGE { get; set; }

        public string Code { get { return CODE; } set { CODE = value; } }
        public string Key { get { return KEY; } set { KEY = value; } }
        public int Route { get { return ROUTE; } set { ROUTE = value; } }
        public string Signal { get { return SIGNAL; } set { SIGNAL = value; } }
        public object Message { get { return MESSAGE; } set { MESSAGE = value; } }

        public string RefreshCachedCata { get; set; }
        public string CacheClassName { get; set; }
        public string Ip { get; set; }
        public string Cuid { get; set; }
        public string Uid { get; set; }
        public bool HasError { get; set; }
        public string ErrorInfo { get; set; }
        public string ErrorCode { get; set; }
    }
}
