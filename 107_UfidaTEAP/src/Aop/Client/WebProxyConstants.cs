/*
 * Static, process-wide settings for an outgoing web proxy: whether to use one or the browser's
 * proxy, the credentials and domain, and the proxy address and port. Proxying is off and the port
 * is 0 by default.
 */
using Ufida.T.EAP.Aop.Util;
using Ufida.T.EAP.Logging;
using Ufida.T.DataStruct;
using Ufida.T.Util.Pool;
using Ufida.T.BP;
using Ufida.T.EAP.DataStruct.Entity;
using Ufida.T.EAP.DataStruct.IdoObj;

namespace Ufida.T.EAP.Aop.Client
{
    public sealed class WebProxyConstants
    {
        #region 代理参数
        //是否使用代理
        public static bool useproxy = false;
        //是否使用客户端浏览下的代理
        public static bool useieproxy = false;
        //用户名
        public static string user = null;
        //密码
        public static string passWord = null;
        //域名
        public static string domain = null;
        //代理服务器IP
        public static string proxyip = null;
        //代理服务器端口
        public static int port = 0;

        #endregion
    }
}
