/*
 * Reads a URL's content through a per-process cache. Static files are read from disk. A .aspx URL
 * is run with Server.Execute, and its output is taken from the call-context slots that DynamicPage
 * fills while rendering. The cache key includes the file's path and last write time, so an edited
 * file gets a new entry. ReadForDynamicUrl skips the cache and returns the markup and the script
 * separately.
 */
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;

namespace Lanmeria.TP.Staticize.UIP
{
    public class UrlResxReader
    {
        private static object _lock = new object();
        private static Dictionary<string,object> _cache;
        static UrlResxReader()
        {
            if (_cache == null)
            {
                lock (_lock)
                {
                    if (_cache == null)
                        _cache = new Dictionary<string, object>();
                }
            }
        }

        public static string Read(string url)
        {
            // Key example: MD5 of "~/a.html" + "C:\site\a.html;" + write time.
            string key = StaticizeUtility.MD5(url + StaticizeUtility.GetUrlVersionNo(url));
            string html;

            // The lock covers only the lookup and the insert, so two concurrent misses can both
            // produce content; the first insert is kept.
            lock (_lock)
            {
                if (_cache.ContainsKey(key))
                    return (_cache[key] as string);
            }
            html = string.Empty;
            if (StaticizeUtility.IsDynamicPageUrl(url))
            {
                System.Web.HttpContext.Current.Server.Execute(StaticizeUtility.FixUrl(url));
                // This depends on the executed page having stored ResponseResult while rendering;
                // if it is absent, ToString throws.
                html = CallContext.GetData("ResponseResult").ToString();
            }
            else
            {
                html = System.IO.File.ReadAllText(StaticizeUtility.UrlToPath(url));
            }
            lock (_lock)
            {
                if (!_cache.ContainsKey(key))
                    _cache.Add(key, html);
            }
            return html;
        }

        public static System.Tuple<string, string> ReadForDynamicUrl(string url)
        {
            System.Web.HttpContext.Current.Server.Execute(StaticizeUtility.FixUrl(url));
            return new System.Tuple<string, string>(CallContext.GetData("ResponseResult_Html").ToString(), CallContext.GetData("ResponseResult_Js").ToString());
        }
    }
}
