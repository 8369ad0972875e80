namespace Ufida.T.EAP.NetJoin.Utility
{
    using System;
    using System.IO;
    using System.Net;
    using System.Text;
    using Newtonsoft.Json;

    /// <summary>
    /// 向Rest接口发请求：请求体为JSON，响应的JSON解析后交给回调
    /// </summary>
    public static class RestHttpHelper
    {
        /// <summary>
        /// 带着已有的cookie发请求
        /// </summary>
        public static void SendRequestUrlProvider(string url, string data, Action<object, string> success, Action<Exception> error, string method, CookieCollection cookies)
        {
            SendRequestUrlProvider(url, data, (result, contentType, responseCookies) => success(result, contentType), error, method, cookies);
        }

        /// <summary>
        /// 发请求，回调同时得到响应的cookie
        /// </summary>
        public static void SendRequestUrlProvider(string url, string data, Action<object, string, CookieCollection> success, Action<Exception> error, string method, CookieCollection cookies)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = method.ToUpperInvariant();
                request.ContentType = "application/json; charset=UTF-8";
                request.CookieContainer = new CookieContainer();
                if (cookies != null)
                {
                    request.CookieContainer.Add(request.RequestUri, cookies);
                }
                byte[] body = Encoding.UTF8.GetBytes(data ?? string.Empty);
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    object result = JsonConvert.DeserializeObject(reader.ReadToEnd());
                    success(result, response.ContentType, response.Cookies);
                }
            }
            catch (Exception ex)
            {
                error(ex);
            }
        }
    }
}
