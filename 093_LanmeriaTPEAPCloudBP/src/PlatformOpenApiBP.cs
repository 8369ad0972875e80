/*
 * Sends one HTTP request to a platform open API and returns the response body read as UTF-8 text.
 * For GET the parameters become the query string; for POST they become a JSON body. Custom headers
 * are copied onto the request, and a Tapi-ErrorMsg response header is logged.
 */
using System.Net;
using Lanmeria.TP.EAP.Cloud.DTO;
using System.Collections.Generic;
using Newtonsoft.Json;
using Ufida.T.EAP.Logging;
using System;
using System.Data;
using System.Linq;
namespace Lanmeria.TP.EAP.Cloud.BP
{
    public class PlatformOpenApiBP
    {
        ILog log = LoggingHelper.GetLog<PlatformOpenApiBP>();

        public string RequestPlatformOpenApi(string apiUrl, Dictionary<string, string> headers, Dictionary<string, object> parameters, RequestMethodEnum method)
        {
            string readText = string.Empty;
            Uri requestUri = new Uri(apiUrl);

            if (method == RequestMethodEnum.Get && parameters != null && parameters.Count > 0)
            {
                // 因为默认请求是GET方法 直接参数拼接到URL即可
                var queryBuilder = new System.Text.StringBuilder();
                foreach (var item in parameters)
                {
                    // For example, {a:1, b:"x y"} builds "&a=1&b=x%20y", and Substring(1) drops
                    // the leading '&'. Setting Query replaces any query already present in apiUrl.
                    queryBuilder.AppendFormat("&{0}={1}", Uri.EscapeDataString(item.Key), Uri.EscapeDataString(Convert.ToString(item.Value)));
                }
                UriBuilder builder = new UriBuilder(apiUrl)
                {
                    Query = queryBuilder.ToString().Substring(1)
                };
                requestUri = builder.Uri;
            }

            HttpWebRequest request = (HttpWebRequest)System.Net.WebRequest.Create(requestUri);
            // Allows 15 seconds to get a response and 20 seconds for each stream read or write.
            request.Timeout = 15 * 1000;
            request.ReadWriteTimeout = 20 * 1000;

            request.Method = method == RequestMethodEnum.Get ? "GET" : "POST";

            if (method == RequestMethodEnum.Post)
            {
                request.ContentType = "application/json";
            }

            if (headers != null && headers.Count > 0)
            {
                foreach (var item in headers)
                {
                    request.Headers[item.Key] = item.Value;
                }
            }

            if (parameters != null && parameters.Count > 0)
            {
                // Parameters set a JSON content type for GET as well. For GET, the proxy is
                // switched off and redirects are not followed.
                request.ContentType = "application/json";

                if (method == RequestMethodEnum.Get)
                {
                    request.Proxy = null;
                    request.AllowAutoRedirect = false;
                }
                else
                {
                    // The parameter map is sent as a JSON object, with ContentLength set to its
                    // UTF-8 byte count. A POST without parameters sends no body.
                    var requestStr = JsonConvert.SerializeObject(parameters.ToDictionary(x => x.Key, x => x.Value));
                    byte[] data = System.Text.Encoding.UTF8.GetBytes(requestStr);

                    request.ContentLength = data.Length;
                    request.GetRequestStream().Write(data, 0, data.Length);
                }
            }
            log.Info("url=" + apiUrl);
            // 接收请求返回值
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            // HttpWebRequest throws WebException for error status codes, so this point is reached
            // only for responses GetResponse returns. The header is logged, but the body is still
            // read and returned.
            if (null != response.Headers["Tapi-ErrorMsg"])
            {
                log.Error("TapiErrorMsg=" + response.Headers["Tapi-ErrorMsg"]);
            }

            System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8);
            readText = sr.ReadToEnd();

            sr.Close();
            return readText;
        }


    }
}
