/*
 * Sends one signed HTTP call to a CSP API endpoint and returns the response body as a UTF-8
 * string. A constructor fixes the content, the timeout and the request URL, and Execute then
 * builds an HttpWebRequest through CreateHttpRequest, sends it and reads the reply. For POST, PUT
 * and DELETE, a timestamp and a signature are written into the header dictionary before the
 * headers and body are attached. For GET, they go into the URL dictionary and onto the query
 * string. The signature is computed over _requestUrl whichever verb is used.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.IO;
using System.Web.Script.Serialization;
using Ufida.T.EAP.Logging;
using Ufida.T.Framework.Crypt;
using Lanmeria.TP.EAP.Cloud.DTO;
using Lanmeria.TP.EAP.Cloud.BE;

namespace Lanmeria.TP.EAP.Cloud.BP {
    internal class CSPRequest {
        private CSPRequestContent _requestContent;
        private HttpWebRequest _request;
        /// <summary>
        /// Milliseconds, copied to HttpWebRequest.Timeout for every request built; the second
        /// constructor overrides it.
        /// </summary>
        private int _timeOut = 20000;   // 默认超时时间是20秒
        /// <summary>
        /// For GET this is RelativeUrl plus the query built from UrlDataDic, otherwise RelativeUrl
        /// itself; it is also the string the signature is computed over.
        /// </summary>
        private string _requestUrl = string.Empty;

        public CSPRequest(CSPRequestContent content) {
            _requestContent = content;
            _requestUrl = GetRequestUrl();
        }

        public CSPRequest(CSPRequestContent content, int timeOut) {
            _requestContent = content;
            _timeOut = timeOut;
            _requestUrl = GetRequestUrl();
        }

        /// <summary>
        /// Takes the URL as given instead of building it, so GET uses it as the base and every verb
        /// signs it, while POST, PUT and DELETE still send to RelativeUrl.
        /// </summary>
        public CSPRequest(string requestUrl, CSPRequestContent content) {
            _requestContent = content;
            _requestUrl = requestUrl;
        }

        /// <summary>
        /// 用于返回该次请求的Api接口执行结果。
        /// </summary>
        public string Execute() {
            ILog log = LogFactory.GetLogger("RD.CSPRequest.Execute");
            log.Info("开始执行CSP请求");
            if (_requestContent == null) {
                throw new ArgumentNullException("_requestContent");
            }
            // Only the part before the first '?' is logged, so query parameters such as the
            // signature stay out of the log.
            log.Info("请求地址为：" + (_requestUrl ?? string.Empty).Split('?')[0]);
       
            this.CreateHttpRequest();
            // GetResponse performs the send; a non-success HTTP status surfaces as a WebException
            // from this call rather than as a response string.
            string response = GetResponseContent((HttpWebResponse) _request.GetResponse());                  //获得响应信息

            log.Info("返回结果长度为：" + response.Length);
            return response;
        }

        /// <summary>
        /// 根据请求的类型，组织POST或GET数据内容
        /// </summary>
        private void CreateHttpRequest() {
            // SetSecretValue must run before SetHeadData, because the timestamp and signature
            // reach the request only as entries of HeadDataDic.
            if (_requestContent.RequestType == HttpRequestTypeEnum.Post) {
                _request = CreateHttpWebRequest(_requestContent.RelativeUrl);
                SetSecretValue(_requestContent.HeadDataDic);   //设置密文
                SetHeadData();    //设置请求头信息
                SetPostData();    //设置POST数据
            }
            else if (_requestContent.RequestType == HttpRequestTypeEnum.Put) {
                _request = CreateHttpWebRequest(_requestContent.RelativeUrl);
                SetSecretValue(_requestContent.HeadDataDic);   //设置密文
                SetHeadData();    //设置请求头信息
                SetPostData();    //设置POST数据
                _request.Method = "PUT";
            }
            else if (_requestContent.RequestType == HttpRequestTypeEnum.Delete) {
                _request = CreateHttpWebRequest(_requestContent.RelativeUrl);
                SetSecretValue(_requestContent.HeadDataDic);   //设置密文
                SetHeadData();    //设置请求头信息
                SetPostData();    //设置POST数据
                _request.Method = "DELETE";
            }
            else {
                // Any verb not listed above is sent as GET; the signature goes into UrlDataDic
                // first because the URL is read back from it, e.g. base "api/x?a=1" becomes
                // "api/x?a=1&timestamp=...&signature=..." with the signature percent-escaped.
                SetSecretValue(_requestContent.UrlDataDic);   //设置密文
                _request = CreateHttpWebRequest(_requestUrl + (_requestUrl.IndexOf("?") >= 0 ? "&" : "?") + "timestamp=" + _requestContent.UrlDataDic["timestamp"] + "&signature=" + Uri.EscapeDataString(_requestContent.UrlDataDic["signature"]));
                _request.Method = "GET";
            }
        }

        /// <summary>
        /// 创建http连接
        /// </summary>
        private HttpWebRequest CreateHttpWebRequest(string url) {
            // A reqtime parameter with the current local long date is appended to every URL,
            // joined by '&' when a query already exists and by '?' otherwise.
            url = url + (url.IndexOf("?") >= 0 ? "&" : "?") + "reqtime=" + DateTime.Now.ToLongDateString();
            HttpWebRequest request;
            request = (HttpWebRequest)WebRequest.Create(url);
            // Set from the enum's name; CreateHttpRequest afterwards overwrites it for PUT, DELETE
            // and GET.
            request.Method = _requestContent.RequestType.ToString();
            if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase)) {
                // ServicePointManager settings are process-wide, so this also sets the TLS version
                // and certificate callback for other requests in the same AppDomain.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;  //使用传输层安全 (TLS) 1.2
                ServicePointManager.ServerCertificateValidationCallback = CheckValidationResult;
            }
            else {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            }
            request.ContentType = "application/json;charset=UTF-8";
            request.KeepAlive = false;
            request.Timeout = _timeOut;

            return request;
        }

        /// <summary>
        /// 证书验证回调方法。
        /// </summary>
        public bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors) {
            // Accepts the server certificate only when the platform reported no name, chain or
            // availability error.
            return errors == SslPolicyErrors.None;
        }

        /// <summary>
        /// 获取最终用以Web请求的URL，并且格式化成可用于HttpHelper提交的URL(去掉头尾的&字符)
        /// </summary>
        /// <returns></returns>
        private string GetRequestUrl() {
            // Keys and values are trimmed but not escaped; an empty dictionary yields RelativeUrl
            // followed by a bare '?'.
            if (_requestContent.RequestType == HttpRequestTypeEnum.Get) {
                List<string> list = new List<string>();

                foreach (string key in _requestContent.UrlDataDic.Keys) {
                    list.Add(key.Trim() + "=" + _requestContent.UrlDataDic[key].Trim());
                }
                string url = String.Format("{0}?{1}", _requestContent.RelativeUrl, string.Join("&", list.ToArray()));
                return url;
            }
            return _requestContent.RelativeUrl;
        }

        /// <summary>
        /// 获取返回的数据内容
        /// </summary>
        private string GetResponseContent(HttpWebResponse response) {
            if (response == null) {
                throw new Exception("未收到返回信息，功能启动失败！");
            }
            Stream stream = response.GetResponseStream();
            StreamReader sr = new StreamReader(stream, Encoding.UTF8);
            string content = sr.ReadToEnd();
            sr.Close();

            return content;
        }

        /// <summary>
        /// 设置请求头数据
        /// </summary>
        private void SetHeadData() {
            Dictionary<string, string> headers = _requestContent.HeadDataDic;
            if (headers == null || headers.Count == 0) { return; }

            foreach (string key in headers.Keys) {
                // Indexer assignment replaces a header of the same name instead of adding a second
                // value.
                _request.Headers[key] = headers[key];  //在Header中添加自定义内容
            }
        }

        /// <summary>
        /// 设置Post数据
        /// </summary>
        private void SetPostData() {
            if (_requestContent.PostDataDic == null) {
                return;
            }
            byte[] postData = Encoding.UTF8.GetBytes(_requestContent.PostDataPre);
            // ContentLength is set to the exact UTF-8 byte count before the request stream is
            // opened, since HttpWebRequest needs it before writing.
            _request.ContentLength = postData.Length;
            Stream writer = _request.GetRequestStream();
            writer.Write(postData, 0, postData.Length);
            writer.Close();
        }

        /// <summary>
        /// 设置加密的秘钥
        /// </summary>
        private void SetSecretValue(Dictionary<string, string> dic) {
            // Both values are stored under fixed keys, replacing earlier ones, so building the
            // request again re-signs with a fresh timestamp.
            int timestamp = TimeHelper.GetTimeStamp(DateTime.Now);
            string signature = Utility.CreateSignature(_requestUrl, timestamp);
            dic["timestamp"] = timestamp.ToString();
            dic["signature"] = signature;
        }
    }
}
