using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.UI;
using Ufida.T.BAP.Base;

namespace Ufida.T.BAP.Web.PageStaticize
{
    /// <summary>
    /// 页面静态化: 表格、查询界面预先生成的 html 与 js 文件。文件名由静态化的名称及其参数
    /// (类型、资源、语言, 及用户)决定; 文件不存在时, 调用方以 OpenUrl 请求生成它的页面。
    /// </summary>
    public static class PageStaticizeHelper
    {
        /// <summary>
        /// 静态化文件的目录
        /// </summary>
        private const string STATICIZE_PATH = "~/BAPView/PageStaticize/StaticizeFiles/";

        /// <summary>
        /// 当前用户的表格静态化文件信息: IsExists, FileName, FilePath, JsFilePath
        /// </summary>
        public static Dictionary<string, object> GetGridStaticizeFileInfo(string columnSetName, string staticizeType, List<string> resourceNames, bool staticizeOption = false)
        {
            return GetFileInfo(columnSetName, staticizeType + "|" + staticizeOption + "|" + BusinessContext.Current.UserInfo.UserID, resourceNames);
        }

        /// <summary>
        /// 各用户共用的查询界面静态化文件信息: IsExists, FileName, FilePath, JsFilePath
        /// </summary>
        public static Dictionary<string, object> GetSearchStaticizeFileInfoWithoutUserId(string searchName, int staticizeMode, string staticizeType, List<string> resourceNames, bool staticizeOption)
        {
            return GetFileInfo(searchName, staticizeType + "|" + staticizeMode + "|" + staticizeOption, resourceNames);
        }

        private static Dictionary<string, object> GetFileInfo(string name, string parameters, List<string> resourceNames)
        {
            string key = parameters + "|" + string.Join(",", resourceNames) + "|" + Thread.CurrentThread.CurrentUICulture.Name;
            string fileName;
            using (MD5 md5 = MD5.Create())
            {
                fileName = name + "_" + BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(key))).Replace("-", string.Empty);
            }
            string filePath = VirtualPathUtility.ToAbsolute(STATICIZE_PATH + fileName + ".htm");
            string jsFilePath = VirtualPathUtility.ToAbsolute(STATICIZE_PATH + fileName + ".js");
            HttpServerUtility server = HttpContext.Current.Server;
            Dictionary<string, object> result = new Dictionary<string, object>();
            result.Add("IsExists", File.Exists(server.MapPath(filePath)) && File.Exists(server.MapPath(jsFilePath)));
            result.Add("FileName", fileName);
            result.Add("FilePath", filePath);
            result.Add("JsFilePath", jsFilePath);
            return result;
        }

        /// <summary>
        /// 生成静态化文件(由 OpenUrl 请求的静态化页面调用): 控件的 html 写入 fileName.htm; 控件的脚本
        /// 由页面的脚本给出, fileName.js 为空
        /// </summary>
        public static void SaveStaticizeFile(string fileName, Control control)
        {
            StringWriter html = new StringWriter();
            control.RenderControl(new HtmlTextWriter(html));
            string path = HttpContext.Current.Server.MapPath(STATICIZE_PATH + Path.GetFileName(fileName));
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path + ".htm", html.ToString());
            File.WriteAllText(path + ".js", string.Empty);
        }

        /// <summary>
        /// 在当前用户的会话中请求该页面(~/ 或相对当前请求的地址), 由它生成静态化文件
        /// </summary>
        public static void OpenUrl(string url)
        {
            HttpRequest request = HttpContext.Current.Request;
            Uri uri = url.StartsWith("~/")
                ? new Uri(request.Url, VirtualPathUtility.ToAbsolute(url.Split('?')[0]) + url.Substring(url.Split('?')[0].Length))
                : new Uri(request.Url, url);
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(uri);
            webRequest.Headers[HttpRequestHeader.Cookie] = request.Headers["Cookie"];
            using (WebResponse response = webRequest.GetResponse())
            {
            }
        }
    }
}
