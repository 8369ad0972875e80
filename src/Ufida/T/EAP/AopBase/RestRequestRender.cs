namespace Ufida.T.EAP.AopBase
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Configuration;
    using System.Linq;
    using System.Web;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Ufida.T.EAP.Account.Client.Local;
    using Ufida.T.EAP.Net.Resource;
    using Ufida.T.EAP.Rest;
    using Ufida.T.EAP.Rest.API.Interface.Struct;
    using Ufida.T.EAP.Service;

    /// <summary>
    /// Rest 请求响应客户端：把请求解析进服务上下文，校验appkey，
    /// 鉴权后经服务注册调用资源（接口）的方法，把结果渲染成JSON。
    /// 地址形如 /tplus/rest/{接口命名空间}/{方法}/{接口}，参数取自查询串、表单和JSON请求体；
    /// appkey在AppKey参数中，签名在Authorization请求头中（oauth_token=...&amp;oauth_signature=...）。
    /// </summary>
    public class RestRequestRender : IRestRender
    {
        protected RestContext context;

        private Dictionary<string, object> response;

        private RestException refusal;

        private object responseValue;

        public object ResponseValue
        {
            get { return this.responseValue; }
        }

        public virtual void Initialize(RestContext context)
        {
            this.context = context;
            HttpRequest request = context.HttpContext.Request;
            string[] items = request.RawUrl.Split(new char[] { '?', '/' });

            RestContextCallInfo callInfo = new RestContextCallInfo();
            if (items.Length > 5)
            {
                callInfo.MethodName = items[4];
                callInfo.ResourceName = items[5];
                callInfo.InterfaceName = items[3] + "." + items[5];
            }
            callInfo.IsRestService = request.Path.ToUpper().Contains("REST_SERVICE");
            callInfo.OrgId = request["orgId"];
            callInfo.OpenAppKey = request["AppKey"];
            callInfo.Arguments = ReadArguments(request);
            context.CallInfos = new List<RestContextCallInfo>() { callInfo };
            context.CurrentCallInfo = callInfo;

            context.BaseInfo = new RestContextBaseInfo() { Format = "json", FromIP = request.UserHostAddress };
            string authorization = request.Headers[GlobalConstants.c_oauth_authorization];
            NameValueCollection authorizationItems = HttpUtility.ParseQueryString(authorization ?? string.Empty);
            context.AuthorizationInfo = new RestContextAuthorizationInfo()
            {
                AuthorizationParamValue = authorization,
                AuthorizationContent = authorizationItems[GlobalConstants.c_oauth_token],
                AuthInfo = authorizationItems[GlobalConstants.c_oauth_signature],
                AppKey = request["AppKey"],
                OrgId = request["orgId"]
            };
            context.Dispatcher = this.InvokeService;
        }

        /// <summary>
        /// appkey校验：AllowAppkeys中的本地appkey验其签名（公钥见StorageAppKeyManager），
        /// 其余的是第三方appkey，由开放平台校验
        /// </summary>
        public virtual void BeforeInvoke(RestContext context)
        {
            RestContextAuthorizationInfo auth = context.AuthorizationInfo;
            bool allowed;
            if (IsLocalAppKey(auth.AppKey))
            {
                allowed = !string.IsNullOrEmpty(auth.AuthInfo) && !string.IsNullOrEmpty(auth.AuthorizationContent)
                    && new RestRequestParserV1(context.HttpContext).checkAuthInfo(auth.AppKey, auth.AuthInfo, auth.AuthorizationContent);
            }
            else
            {
                allowed = RestAuthorized.CheckAppKey(auth.AppKey);
            }
            if (!allowed)
            {
                try
                {
                    ExceptionHelper.BuildException(RestMessageKey.RestAccessDenied);
                }
                catch (RestException ex)
                {
                    this.refusal = ex;
                }
            }
        }

        public virtual BusinessResult Invoke(string resourceName, string methodName, bool isRestService)
        {
            if (this.refusal != null)
            {
                return new BusinessResult() { IsSuccess = false, Exp = this.refusal };
            }
            try
            {
                object value = RestAuthorizationFactory.GetDefaultRestAuthorization().Invoke(this.context);
                return new BusinessResult() { IsSuccess = true, ReturnValue = value };
            }
            catch (Exception ex)
            {
                RestException exp = ex as RestException ?? new RestException(ex.Message, ex) { Code = "55401" };
                return new BusinessResult() { IsSuccess = false, Exp = exp };
            }
        }

        public void ReturnResult(string status, int code, object value)
        {
            this.context.HttpContext.Response.StatusCode = code;
            this.response = new Dictionary<string, object>();
            this.response.Add("status", status);
            this.response.Add("code", code.ToString());
            this.response.Add("data", value);
        }

        public void ReturnError(string code, int statusCode, string message)
        {
            this.context.HttpContext.Response.StatusCode = statusCode;
            this.response = new RestException(message) { Code = code, StatusCode = statusCode }.GetRenderContentV1();
        }

        public void AfterInvoke(object state)
        {
            this.responseValue = JsonConvert.SerializeObject(this.response);
        }

        public void PackageData(RestContext context, ref Dictionary<string, object> result, ref Dictionary<string, object> data, bool isDebug)
        {
            foreach (KeyValuePair<string, object> item in data)
            {
                result[item.Key] = item.Value;
            }
        }

        public void Render(Dictionary<string, object> result, ResultInfo resultInfo)
        {
            this.response = result;
            this.AfterInvoke(resultInfo);
        }

        /// <summary>
        /// 经服务注册调用当前资源的方法
        /// </summary>
        private object InvokeService()
        {
            RestContextCallInfo callInfo = this.context.CurrentCallInfo;
            return new ResourceDispatcher(callInfo.InterfaceName, callInfo.ResourceName)
                .Invoke(callInfo.MethodName, new Hashtable(callInfo.Arguments, StringComparer.OrdinalIgnoreCase));
        }

        private static bool IsLocalAppKey(string appKey)
        {
            string keys = ConfigurationManager.AppSettings["AllowAppkeys"];
            return !string.IsNullOrEmpty(appKey) && !string.IsNullOrEmpty(keys) && keys.Split(',').Contains(appKey);
        }

        private static Dictionary<string, string> ReadArguments(HttpRequest request)
        {
            Dictionary<string, string> arguments = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (NameValueCollection values in new NameValueCollection[] { request.QueryString, request.Form })
            {
                foreach (string key in values.AllKeys.Where(k => k != null))
                {
                    arguments[key] = values[key];
                }
            }
            if (request.ContentType != null && request.ContentType.StartsWith("application/json") && request.InputStream.Length > 0)
            {
                request.InputStream.Position = 0;
                string body = new System.IO.StreamReader(request.InputStream).ReadToEnd();
                foreach (KeyValuePair<string, JToken> item in JObject.Parse(body))
                {
                    arguments[item.Key] = item.Value.Type == JTokenType.String ? (string)item.Value : item.Value.ToString(Formatting.None);
                }
            }
            return arguments;
        }
    }
}
