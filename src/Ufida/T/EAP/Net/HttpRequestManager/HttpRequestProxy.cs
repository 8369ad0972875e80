namespace Ufida.T.EAP.Net.HttpRequestManager
{
    using System.Net;
    using System.Net.Sockets;
    using System.Web;

    /// <summary>
    /// 当前http请求的代理
    /// </summary>
    public class HttpRequestProxy
    {
        private readonly HttpRequest request;

        public HttpRequestProxy(HttpRequest request)
        {
            this.request = request;
        }

        /// <summary>
        /// 请求来源的IPv4地址
        /// </summary>
        public string IPv4
        {
            get
            {
                IPAddress address;
                if (IPAddress.TryParse(this.request.UserHostAddress, out address) && address.AddressFamily == AddressFamily.InterNetworkV6 && address.IsIPv4MappedToIPv6)
                {
                    return address.MapToIPv4().ToString();
                }
                return this.request.UserHostAddress;
            }
        }
    }
}
