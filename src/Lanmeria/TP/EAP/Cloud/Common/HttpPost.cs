using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Lanmeria.TP.EAP.Cloud.BP;
using Newtonsoft.Json;

namespace Lanmeria.TP.EAP.Cloud.Common
{
    /// <summary>
    /// Posts values as JSON to the cloud services (the service platform CSP, the business service)
    /// and reads their answers. A service that cannot be reached throws WebException.
    /// </summary>
    public static class HttpPost
    {
        public static CSPResponseContent PostToCSP(PostContent content)
        {
            return CSPResponseContent.FromCloudAnswer(Post(content.url, content.requestContent, content.svrContent, null, content.timeOut));
        }

        public static CSPResponseContent PostToBizSvc(PostContent content)
        {
            return CSPResponseContent.FromCloudAnswer(Post(content.url, content.requestContent, content.svrContent, null, content.timeOut));
        }

        /// <summary>
        /// The answer's text.
        /// </summary>
        public static string PostJson(string url, object requestContent, SVRContent svrContent, Dictionary<string, string> headers)
        {
            return Post(url, requestContent, svrContent, headers, 0);
        }

        private static string Post(string url, object requestContent, SVRContent svrContent, Dictionary<string, string> headers, int timeOut)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/json;charset=UTF-8";
            request.Timeout = timeOut > 0 ? timeOut : CSPConstant.CSPTimeOut;
            if (svrContent != null)
            {
                request.Headers["ServiceType"] = svrContent.serviceType ?? string.Empty;
                request.Headers["DataSource"] = svrContent.dataSource ?? string.Empty;
                request.Headers["AccessToken"] = svrContent.accessToken ?? string.Empty;
            }
            if (headers != null)
            {
                foreach (KeyValuePair<string, string> header in headers)
                {
                    request.Headers[header.Key] = header.Value;
                }
            }
            byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(requestContent));
            request.ContentLength = body.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
