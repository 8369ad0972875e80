/*
 * Decides where pages load static resources and scripts from, keeping the chosen resource-server
 * URLs in the ASP.NET session under RSURL, JSRSURL and AJAXJSRSURL. InitResourceServer reads the
 * RSURL and JSRSURL query-string values, keeps them only when IsAllowedRSUrl accepts them, and
 * stores them. ResourcePath and JSResourcePath read these values back and fall back to RootPath,
 * and RegJS and getUrl rewrite application-relative URLs onto those bases. GetRSURL, also exposed
 * through AjaxPro, loads the configured server URL through the IBack service. All members rely on
 * HttpContext.Current, so they must run inside a request, and the session-backed members also need
 * session state.
 */
using System;
using System.Web;
using AjaxPro;
using Ufida.T.EAP.Account.Interface;
using Ufida.T.EAP.Interface;
using System.Web.UI;
using Ufida.T.EAP.Data;

namespace Ufida.T.EAP.UIP
{
    public static class RSServer
    {
        /// <summary>
        /// Resolved once when the class is first used and then shared by every request. GetRSURL
        /// goes through this instance.
        /// </summary>
        private static IBack back = (IBack)Ufida.T.EAP.Aop.ServiceFactory.getService();

        /// <summary>
        /// 初始化资源服务器
        /// </summary>
        public static void InitResourceServer()
        {
            string rsUrl = null;
            if (HttpContext.Current.Request.QueryString["RSURL"] != null)
            {
                rsUrl = HttpContext.Current.Server.UrlDecode(HttpContext.Current.Request.QueryString["RSURL"] ?? "");
            }
            string jsUrl = null;
            if (HttpContext.Current.Request.QueryString["JSRSURL"] != null)
            {
                jsUrl = HttpContext.Current.Server.UrlDecode(HttpContext.Current.Request.QueryString["JSRSURL"] ?? "");
            }
            // A rejected value becomes null, so the matching session entry keeps whatever it held
            // before. JSRSURL then falls back to RSURL, and the Ajax script URL always equals the
            // script URL.
            if (!IsAllowedRSUrl(rsUrl))
            {
                rsUrl = null;
            }
            if (!IsAllowedRSUrl(jsUrl))
            {
                jsUrl = null;
            }
            if (jsUrl == null)
            {
                jsUrl = rsUrl;
            }

            string ajaxJsUrl = null;
            ajaxJsUrl = jsUrl;
            InitResourceServer(rsUrl, jsUrl, ajaxJsUrl);
        }

        /// <summary>
        /// 初始化资源服务器
        /// </summary>
        /// <param name="rsUrl"></param>
        /// <param name="jsUrl"></param>
        /// <param name="ajaxJsUrl"></param>
        public static void InitResourceServer(string rsUrl, string jsUrl, string ajaxJsUrl)
        {
            // Only non-null arguments are written, so passing null leaves that session entry
            // untouched, while an empty string is stored as-is.
            if (rsUrl != null)
            {
                HttpContext.Current.Session["RSURL"] = rsUrl;
            }
            if (jsUrl != null)
            {
                HttpContext.Current.Session["JSRSURL"] = jsUrl;
            }
            if (ajaxJsUrl != null)
            {
                HttpContext.Current.Session["AJAXJSRSURL"] = ajaxJsUrl;
            }
        }

        /// <summary>
        /// 获得资源服务的地址
        /// </summary>
        public static string ResourcePath
        {
            get
            {
                string ret = RootPath;
                if (HttpContext.Current.Session["RSURL"] != null)
                {
                    ret = HttpContext.Current.Session["RSURL"]?.ToString() ?? "";
                }
                return ret;
            }
        }

        /// <summary>
        /// 获得资源服务的地址
        /// </summary>
        public static string JSResourcePath
        {
            get
            {
                string ret = RootPath;
                if (HttpContext.Current.Session["JSRSURL"] != null)
                {
                    ret = HttpContext.Current.Session["JSRSURL"]?.ToString() ?? "";
                }
                return ret;
            }
        }

        /// <summary>
        /// 注册JS文件
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string RegJS(string url)
        {
            Page handler = HttpContext.Current.CurrentHandler as Page;
            if (handler == null)
            {
                return url;
            }
            string path = handler.ResolveUrl(url);
            if (JSResourcePath != RootPath && path.IndexOf(JSResourcePath, StringComparison.CurrentCultureIgnoreCase) != 0)
            {
                path = JSResourcePath + path.Substring(RootPath.Length);
            }
            return path;
        }

        /// <summary>
        /// 获得资源URL(??)
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string getUrl(string url)
        {
            Page handler = HttpContext.Current.CurrentHandler as Page;
            if (handler == null)
            {
                return url;
            }
            string path = handler.ResolveUrl(url);
            // Same rewrite as RegJS, but onto ResourcePath.
            if (ResourcePath != RootPath && path.IndexOf(ResourcePath, StringComparison.CurrentCultureIgnoreCase) != 0)
            {
                path = ResourcePath + path.Substring(RootPath.Length);
            }
            return path;
        }

        /// <summary>
        /// 获得根路径(??)
        /// </summary>
        public static string RootPath
        {
            get
            {
                string rootPath = _rootPath;
                // The root is cached only when it comes from a Page handler, and outside a page it
                // is rebuilt from the request on each call. An ApplicationPath of /app gives
                // /app/, while a site at the root gives an absolute URL built from the request
                // authority.
                if (rootPath == null)
                {
                    Page handler = HttpContext.Current.CurrentHandler as Page;
                    if (handler != null)
                    {
                        rootPath = handler.ResolveUrl("~/");
                    }
                    else
                    {
                        if (HttpContext.Current.Request.ApplicationPath == "/")
                        {
                            rootPath = "Http://" + HttpContext.Current.Request.Url.Authority + "/";
                        }
                        else
                        {
                            rootPath = HttpContext.Current.Request.ApplicationPath + "/";
                        }
                    }
                    if (handler != null) _rootPath = rootPath;
                }
                return rootPath;
            }
        }

        static string _rootPath = null;

        private static bool IsAllowedRSUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return true;
            }
            if (url.StartsWith("/") && !url.StartsWith("//") && !url.StartsWith("/\\"))
            {
                return true;
            }
            string configured = GetRSURL();
            return !string.IsNullOrEmpty(configured) && string.Equals(url.TrimEnd('/'), configured.TrimEnd('/'), StringComparison.OrdinalIgnoreCase);
        }


        /// <summary>
        /// Row 0 holds the URL in column 0 and an enabled flag in column 1, and the URL is returned
        /// only when the flag is 1. Any failure, including one in the service call, yields an empty
        /// string.
        /// </summary>
        [AjaxMethod]
        /// <summary>
        /// 根据当前的IP地址获取要访问的资源服务器的URL
        /// </summary> 
        /// <returns></returns>
        public static string GetRSURL()
        {
            string rsurl = string.Empty;
            try
            {
                string rssever = "RSSERVER";
                UFTable dt = back.GetPrintAdditionalInfo(rssever);
                if (dt.Count > 0)
                {
                    string s = dt.DataTable.Rows[0][0].ToString();
                    if (Convert.ToInt32(dt.DataTable.Rows[0][1]) == 1)
                    {
                        rsurl = s;
                    }
                }
            }
            catch { }
            return rsurl;
        }

    }


}
