/*
 * Static helpers that convert between application-relative URLs, absolute URLs and physical paths,
 * sort URLs by extension, and split a template URL into a path plus decoded query data. Most
 * members read HttpContext.Current, so they work only inside a web request. ToFullUrl relies on
 * FixUrl. GetUrlVersionNo relies on UrlToPath, which relies on RemoveUrlParams. LoadObjectByType
 * creates an object by reflection from a "type,assembly" string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using Lanmeria.EAP.TSystem.Web.UI;
using Lanmeria.EAP.DALDAVEL.Base.Abstractions;

namespace Lanmeria.TP.Staticize.UIP
{
    public class StaticizeUtility
    {
        /// <summary>
        /// 绝对路径转换为该绝对路径的引用名URL，比如~/Hello.aspx、/HelloWorld/Hello.aspx
        /// 警告：调用HttpContext对象，运行期依赖web宿主
        /// </summary>
        /// <param name="path">绝对路径</param>
        /// <returns>绝对路径的引用名URL</returns>
        public static string PathToUrl(string path)
        {
            // This is the physical folder of the application root; removing it from path leaves
            // the part below the root. Example: with the root at C:\site and app path /app,
            // C:\site\a\b.aspx becomes /app/a/b.aspx.
            string r_ApplicationDir = System.Web.HttpContext.Current.Server.MapPath(System.Web.HttpContext.Current.Request.ApplicationPath.ToString());
            if (System.Web.HttpContext.Current.Request.ApplicationPath.ToString() == "/")
                return path.Replace(r_ApplicationDir, "").Replace("\\", "/");
            else
                return System.Web.HttpContext.Current.Request.ApplicationPath.ToString() + path.Replace(r_ApplicationDir, "").Replace("\\", "/");
        }

        /// <summary>
        /// 将web URL（仅支持根路径的URL，比如~/Hello.aspx、/HelloWorld/Hello.aspx）转换为绝对路径
        /// </summary>
        /// <param name="url">~/Hello.aspx or /HelloWorld/Hello.aspx</param>
        /// <returns></returns>
        public static string UrlToPath(string url)
        {
            // A null or empty url is returned unchanged.
            if (string.IsNullOrEmpty(url)) return url;
            // The url is turned into a "~/" form before MapPath. With app path /app, "/app/x.aspx"
            // and "x.aspx" both become "~/x.aspx".
            if (url.Substring(0, 1) != "~")
            {
                if (url.Substring(0, 1) == "/")
                {
                    // The application path is used as a case-insensitive regex pattern. Every
                    // match followed by "/" is replaced, not only a leading one.
                    url = Regex.Replace(url, System.Web.HttpContext.Current.Request.ApplicationPath.ToString() + "/", "/", RegexOptions.IgnoreCase);
                    url = "~" + url;
                }
                else
                    url = "~/" + url;
            }

            // The query string is removed so that MapPath receives only a path.
            url = RemoveUrlParams(url);
            return System.Web.HttpContext.Current.Server.MapPath(url);
        }

        /// <summary>
        /// 修正URL
        /// </summary>
        /// <param name="url">~/Hello.aspx or /HelloWorld/Hello.aspx</param>
        /// <returns></returns>
        public static string FixUrl(string url)
        {
            // The trailing slash is trimmed so that joins don't double it; for the root app path
            // "/" this gives "". With "/app", "~/a.aspx", "/a.aspx" and "a.aspx" all become
            // "/app/a.aspx". An empty url throws from Substring.
            string appPath = System.Web.HttpContext.Current.Request.ApplicationPath.ToString().TrimEnd('/');
            if (url.Substring(0, 1) == "~")
                return appPath + url.Substring(1);
            else if (url.Substring(0, 1) == "/")
            {
                if (appPath == "/")
                    return url;
                else
                {
                    // A url that already starts with the application path is returned as it is.
                    if (url.StartsWith(appPath, StringComparison.OrdinalIgnoreCase))
                        return url;
                    else
                        return appPath + url;
                }
            }
            else
                return appPath + '/' + url;

        }

        /// <summary>
        /// 根据相对URL得到绝对URL
        /// </summary>
        /// <param name="url">相对URL</param>
        /// <returns>绝对URL</returns>
        public static string ToFullUrl(string url)
        {
            // The scheme is lowercased, e.g. "http" or "https".
            string scheme = System.Web.HttpContext.Current.Request.Url.Scheme.ToLower();

            // Any url that contains the scheme text anywhere counts as absolute and is returned
            // unchanged.
            if (url.ToLower().Contains(scheme))
            {
                return url;
            }

            url = FixUrl(url);
            return string.Format("{2}://{0}{1}", System.Web.HttpContext.Current.Request.Url.Authority, url, scheme);
        }

        /// <summary>
        /// 取URL对应的文件路径的版本号
        /// </summary>
        /// <param name="url">引用名Url eg: ~/Hello.aspx or /HelloWorld/Hello.aspx</param>
        /// <returns>最后写入时间</returns>
        public static string GetUrlVersionNo(string url)
        {
            // FileInfo does not require the file to exist. The returned text changes whenever the
            // last write time changes, which is why UrlResxReader uses it in its cache key.
            FileInfo fi = new FileInfo(UrlToPath(url));

            return fi.FullName + ";" + fi.LastWriteTime.ToString();
        }

        /// <summary>
        /// 获取URL地址后缀名
        /// </summary>
        /// <param name="url">地址，即可以包含参数的</param>
        /// <returns></returns>
        public static string GetFileExtension(string url)
        {
            // The url is passed through as given, so any query string is not removed first.
            return Path.GetExtension(url);
        }

        /// <summary>
        /// 是否为动态Url
        /// </summary>
        /// <param name="url">Url</param>
        /// <returns>true 动态Url</returns>
        public static bool IsDynamicPageUrl(string url)
        {
            // This is a case-insensitive substring test, so ".aspx" anywhere in the url counts,
            // including the query.
            return url.ToLower().Contains(".aspx");
        }

        /// <summary>
        /// 判断是否为样式
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static bool IsCssUrl(string url)
        {
            // Also matches handler URLs whose file name contains ".css.ashx".
            return GetFileExtension(url).ToLower() == ".css" || System.IO.Path.GetFileName(url).Contains(".css.ashx");
        }

        /// <summary>
        /// 判断是否为脚本
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static bool IsJavaScriptUrl(string url)
        {
            return GetFileExtension(url).ToLower() == ".js" || System.IO.Path.GetFileName(url).Contains(".js.ashx");
        }

        /// <summary>
        /// 去掉Url后面的参数
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string RemoveUrlParams(string url)
        {
            // Everything from the first '?' on is removed: "a.aspx?x=1" becomes "a.aspx".
            return url.Substring(0, url.Contains("?") ? url.IndexOf("?") : url.Length);
        }

        public static string MD5(string content)
        {
            // Returns the hash as a hex string; TemplateEngine and UrlResxReader use it as a cache
            // key.
            return System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(content, "MD5");
        }

        /// <summary>
        /// 将协助静态的Url分离为：模板的Url和模板引擎数据
        /// </summary>
        /// <param name="url"></param>
        /// <returns>Item1模板Url,Item2模板数据</returns>
        public static Tuple<string, Dictionary<string, object>> UrlToData(string url)
        {
            // The URL is split before decoding; the path and each key and value are decoded
            // separately.
            if (url == null) throw new ArgumentNullException("template url is null");

            //全格式是：~/?对象类型=对象名字&对象参数名1=对象参数值1&对象参数名2=对象参数值2。
            url = url.Trim();
            try
            {
                // Splitting on both '?' and '&' treats the path and every pair alike, and empty
                // pieces are dropped. Example: "~/t.cshtml?a=1&b=%20x" gives path "~/t.cshtml" and
                // {a:"1", b:" x"}.
                var parts = url.Split(new char[] { '?', '&' }, StringSplitOptions.RemoveEmptyEntries);
                // With no query, the whole url is decoded and the data is null, not an empty
                // dictionary.
                if (parts.Length == 1)
                    return new Tuple<string, Dictionary<string, object>>(System.Web.HttpUtility.UrlDecode(url), null);

                string path = System.Web.HttpUtility.UrlDecode(parts[0]);
                Dictionary<string, object> dic = new Dictionary<string, object>();
                // All is used only to visit every pair; the lambda always returns true, so no pair
                // is skipped.
                parts.Skip(1).All(s =>
                {
                    // A piece without '=' gives index -1, so Substring throws and the outer catch
                    // reports a FormatException.
                    var index = s.IndexOf('=');
                    var key = s.Substring(0, index);
                    var value = s.Substring(index + 1);
                    // If decoding fails, the error is logged and the raw key and value are kept.
                    try
                    {
                        key = System.Web.HttpUtility.UrlDecode(key);
                        value = System.Web.HttpUtility.UrlDecode(value);
                    }
                    catch (Exception ex)
                    {
                        CallLoger.Add("Lanmeria.TP.Staticize.UIP.StaticizeUtility:" + ex.Message);
                    }

                    // For a repeated key, the last value wins.
                    if (dic.ContainsKey(key))
                        dic[key] = value;
                    else
                        dic.Add(key, value);
                    return true;
                });

                return new Tuple<string, Dictionary<string, object>>(path, dic);
            }
            catch (Exception ex)
            {
                // Any failure is wrapped as a FormatException, with the original kept as the inner
                // exception.
                throw new FormatException("URL格式错误", ex);
            }
        }

        /// <summary>
        /// 加载程序集实例
        /// </summary>
        /// <param name="type">类型（类型全路径-程序集名称）</param>
        /// <returns>返回程序集实例</returns>
        public static object LoadObjectByType(string type)
        {
            // Expects "Namespace.Type,AssemblyName". Text after a second comma is ignored, and
            // with no comma typeInfo[1] throws.
            var typeInfo = type.Split(new[] { "," }, StringSplitOptions.None);
            var obj = Assembly.Load(typeInfo[1]).CreateInstance(typeInfo[0]);
            // CreateInstance returns null when the assembly has no such type; this line turns that
            // into an exception.
            if (obj == null) throw new Exception("没有找到类型为" + typeInfo[0] + "程序集为" + typeInfo[1] + "的实例");
            return obj;
        }
    }
}
