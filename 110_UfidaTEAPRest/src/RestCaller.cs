/*
 * Client that posts JSON-serialized dictionaries to ApiUrl and reports through success and error
 * callbacks. A request made without usable cookies stores the cookies the server returns, and
 * later requests send them back. GetToken stores Token and LoginDate from its reply. AuthStr
 * combines the hashed Token, the first cookie's value and the credential properties, so it needs
 * both a token and stored cookies before it is read.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography;
using System.Web;
using EAPNetHelper = Ufida.T.EAP.NetJoin.Utility.RestHttpHelper;
namespace Ufida.T.EAP.Rest
{
    /// <summary>
    /// 模拟Rest调用客户端
    /// </summary>
    public class RestCaller
    {
        public string ApiUrl { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
        public string Account { get; set; }
        public DateTime LoginDate { get; set; }
        public string Token { get; private set; }
        public CookieCollection cookies { get; set; }
        /// <summary>
        /// Reads cookies[0], so cookies must already hold at least one cookie, normally captured by
        /// an earlier Request.
        /// </summary>
        public string AuthStr { get { return "Token=" + Siger.EncryptSHA1(Token, 1) + ";Session=" + cookies[0].Value + ";User=" + User + ";Password=" + Password + ";Account=" + Account; } }
        public RestCaller() { }
        /// <summary>
        /// 获取Token
        /// </summary>
        public void GetToken(Action<object> success, Action<object> error)
        {
            // The password is upper-cased before sending, and a null password stays null through
            // the ?. operator.
            var data = new Dictionary<string, string> { { "CallType", "GetLoginInfo" }, { "User", User }, { "Password", Password?.ToUpper() }, { "Format", "json" } };
            // Token and LoginDate are read from the reply through dynamic binding before success
            // runs, and later calls to AuthStr, Logout and ReLogin use this Token.
            Request(data, result => { Token = ((dynamic)result).Token; LoginDate = ((dynamic)result).LoginDate; success(result); }, ex => error(ex));
        }
        /// <summary>
        /// 登出系统
        /// </summary>
        public void Logout(Action<object> success, Action<object> error)
        {
            var data = new Dictionary<string, string> { { "CallType", "Unauthorization" }, { "Token", Siger.EncryptSHA1(Token, 1) } };
            try
            {
                Request(data, result => success(result), ex => error(ex));
            }
            catch (Exception ex)
            {
                // Only exceptions thrown synchronously by Request land here, and in that case the
                // error callback receives the message string, not the exception.
                error(ex.Message);
            }
        }

        public void ReLogin(Action<object> success, Action<object> error)
        {
            var data = new Dictionary<string, string> { { "CallType", "ReLogin" }, { "Token", Siger.EncryptSHA1(Token, 1) } };
            Request(data, result => success(result), ex => error(ex));
        }

        /// <summary>
        /// rest调用
        /// </summary>
        /// <param name="data"></param>
        /// <param name="success"></param>
        /// <param name="error"></param>
        /// <param name="isFree">是否免登录，如果是免登录则Token与Session都会为空</param>
        public void Rest(Dictionary<string, string> data, Action<object> success, Action<object> error, Boolean isFree)
        {
            if (isFree)
            {
                Request(data, success, error);
            }
            else
            {
                var isGetTokenOK = true;
                // Fetches a token before every authenticated call. The flag is read right after
                // this call returns, so a failure stops the request only if the error callback has
                // already run by then.
                GetToken(obj => { }, ex => { isGetTokenOK = false; error(ex.ToString()); });
                if (!isGetTokenOK)
                    return;
                // Dictionary.Add throws if data already has an Authorization key, so the caller's
                // dictionary must not contain one.
                data.Add("Authorization", AuthStr);
                Request(data, success, error);
            }
        }

        /// <summary>
        /// 发起请求
        /// </summary>
        /// <param name="dataObj"></param>
        /// <param name="success"></param>
        /// <param name="error"></param>
        private void Request(Dictionary<string, string> dataObj, Action<object> success, Action<object> error)
        {
            var json = JsonConvert.SerializeObject(dataObj);
            var url = ApiUrl;

            // Stored cookies are reused only when there is at least one and the first has a
            // non-blank value. Otherwise the request is sent without cookies, and the
            // three-argument callback replaces cookies with the ones returned.
            if (cookies != null && cookies.Count > 0 && cookies[0].Value.Trim().Length != 0)
            {
                EAPNetHelper.SendRequestUrlProvider(url, json, (data, contentType) =>
                {
                    success?.Invoke(data);
                }, exception =>
                {
                    error?.Invoke(exception);
                }, "post", cookies);
            }
            else
            {
                EAPNetHelper.SendRequestUrlProvider(url, json, (data, contentType, c) =>
                {
                    cookies = c;
                    success?.Invoke(data);
                }, exception =>
                {
                    error?.Invoke(exception);
                }, "post", null);
            }
        }
        /// <summary>
        /// Copies each cookie of an incoming ASP.NET request into a new container. Its domain is
        /// set to the target request's host, or kept as the cookie's own domain when that host is
        /// empty.
        /// </summary>
        private CookieContainer GetCookieContainer(HttpRequest request, HttpWebRequest targetRequest)
        {
            var cookies = request.Cookies;
            var cookieContainer = new CookieContainer();
            for (int i = 0; i < cookies.Count; i++)
            {
                var cookie = cookies[i];
                cookieContainer.Add(new System.Net.Cookie(cookie.Name, cookie.Value)
                {
                    Domain = string.IsNullOrEmpty(targetRequest.Host) ? cookie.Domain : targetRequest.Host
                });
            }

            return cookieContainer;
        }

        public String EncryptPass(String password) {
            return Siger.EncryptSHA1(password, 1);
        }

    }
}
