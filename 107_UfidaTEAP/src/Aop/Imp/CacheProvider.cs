/*
 * Loads the values of the XmlContent.xml file, which XmlUtil resolves under Conf, into the ASP.NET
 * cache of the given HttpContext when the fixed cache key has no entry.
 */
using System;
using System.Web;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Proxies;
namespace Ufida.T.EAP.Aop.Imp
{
    using System.Runtime.CompilerServices;
    using System.Runtime.Remoting.Contexts;
    using System.Web.Caching;
    using System.Xml.Serialization;
    using Ufida.T.EAP.Aop.Connection;
    using Ufida.T.EAP.ErrorHandle;
    using Ufida.T.EAP.Logging;
    using Ufida.T.EAP.Util;
    /// <summary>
    /// 快取提供者
    /// </summary>
    public class CacheProvider
    {
        private static ILog _logger = LogFactory.CreateLog(true);

        /// <summary>
        /// 设置快取
        /// </summary>
        /// <param name="httpContext">当前的Http上下文</param>
        public static void SetCache(HttpContext httpContext)
        {
            XmlContent content = (XmlContent) httpContext.Cache.Get("UFIDA.U8.Aop.Client.Connection.XmlContent.Put");
            if (content == null)
            {
                // A read failure is logged, and an XmlContent without values is still cached.
                content = new XmlContent();
                try
                {
                    XmlList list = XmlUtil.Read(XmlUtil.FilePath("Conf", "XmlContent.xml"));
                    content.Values = list.Values;
                }
                catch (Exception exception1)
                {
                    _logger.Error(exception1);
                }
                // Absolute expiry is 20 ms from now with no sliding expiry, so later calls usually
                // find the entry gone and read the file again. Cache.Add keeps an entry that
                // another request added in the meantime.
                httpContext.Cache.Add("UFIDA.U8.Aop.Client.Connection.XmlContent.Put", content, null, DateTime.Now.AddMilliseconds(20), TimeSpan.Zero, CacheItemPriority.Default, null);
            }
        }


    }
}
