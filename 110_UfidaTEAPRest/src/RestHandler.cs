/*
 * Entry point for versioned REST calls. It checks the URL shape, reads the method and resource
 * names from fixed path segments, and only lets through pairs listed in RestConfig.aopConfigItems.
 * A Login call is answered by a connectivity and app-key check, and a Test call by a fixed success
 * body. Every other call gets a RestContext built around a RestRequestRender, and its first call
 * info is invoked. The Version chosen at construction decides the context version, the login-path
 * exemption and the shape of the Login reply.
 */
namespace Ufida.T.EAP.Rest
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.SessionState;
    using System.Configuration;

    using AjaxPro;
    using Ufida.T.EAP.AopBase;
    using Ufida.T.EAP.SM.Interface;
    using Ufida.T.EAP.Account.Client.Local;
    using System.Collections;
    using System.Web.Configuration;
    using Ufida.T.EAP.Account.Interface;
    using System.Text;

    /// <summary>
    /// Rest接口入口文件
    /// </summary>
    public class RestHandler : IHttpHandler, IRequiresSessionState
    {
        /// <summary>
        /// 服务上下文
        /// </summary>
        private RestContext context;

        /// <summary>
        /// 版本号
        /// </summary>
        private string version;

        /// <summary>
        /// 本地appkey列表
        /// </summary>
        private string[] LocalAppKeyList;

        /// <summary>
        /// 服务上下文
        /// </summary>
        public RestContext Context
        {
            get { return context; }
            set { context = value; }
        }

        /// <summary>
        /// 版本号
        /// </summary>
        public string Version
        {
            get { return this.version; }
            set { this.version = value; }
        }

        public RestHandler()
        {
            // The parameterless constructor defaults to V1, so Login returns a JSON app-key check
            // result rather than V2's header-based reply.
            this.Version = "V1";
        }

        /// <summary>
        /// Rest接口对应的内部版本号
        /// </summary>
        /// <param name="version"></param>
        public RestHandler(string version)
        {
            this.Version = version;
        }

        public bool IsReusable
        {
            get { return false; }
        }

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "application/json; charset=UTF-8";

            // Only the path before '?' is tested. A path without any dot is rejected with code
            // 54001 and status 500 before anything else runs.
            if (!IsCarryPerioded(context.Request.RawUrl.Split(new char[] { '?' })[0]))
            {
                throw new RestException("请求抬头未携带设置端口")
                {
                    Code = "54001",
                    StatusCode = 500
                };
            }

            // Splitting on both '?' and '/' makes element 0 the empty string before the leading
            // slash, so index 4 is the fourth path segment and index 5 the fifth: "/a/b/c/M/R"
            // gives method M and resource R. Shorter URLs throw IndexOutOfRangeException here.
            string methodName = context.Request.RawUrl.Split(new char[] { '?', '/' })[4];
            string resourceName = context.Request.RawUrl.Split(new char[] { '?', '/' })[5];

            // An unregistered resource/method pair gets a hand-written JSON body with p_code 55404
            // instead of an exception, and processing stops.
            if (!RestConfig.aopConfigItems.Exists(m => m.InterfaceName == resourceName && m.MethodName == methodName))
            {
                context.Response.ContentType = "application/json; charset=UTF-8";
                string result = "{\r\n" + " \"p_code\":\"55404\",\r\n " + "\"error\":\"访问异常\"\r\n  }";
                context.Response.Write(result);
                context.Response.End();
                return;
            }

            if (resourceName == "IAccessResource_cli" && methodName == "Login")
            {
                context.Response.ContentType = "application/json; charset=UTF-8";
                object value = IsConnectTestV1();
                context.Response.ContentEncoding = System.Text.Encoding.UTF8;

                context.Response.Write(value);
                context.Response.Flush();

                context.Response.End();
                return;
            }

            // Test returns a fixed body with p_code 00000 without parsing the request or checking
            // a session.
            if (resourceName == "IRestResource_cli" && methodName == "Test")
            {
                context.Response.ContentType = "application/json; charset=UTF-8";
                string result = "{\r\n" + " \"p_code\":\"00000\",\r\n " + "\"error\":\"成功\"\r\n  }";
                context.Response.Write(result);
                context.Response.End();
            }
            else
            {
                // ParseRequest must run before Invoke, because Invoke reads the renderer and call
                // info from the Context it creates.
                this.ParseRequest(context);
                object value = this.Invoke();
                context.Response.ContentEncoding = System.Text.Encoding.UTF8;

                context.Response.Write(value);
                context.Response.Flush();

                context.Response.End();
            }
        }

        /// <summary>
        /// 检查是否带了端口
        /// </summary>
        /// <param name="methodName"></param>
        /// <returns></returns>
        private bool IsCarryPerioded(string methodName)
        {
            // Receives the whole URL path, not a method name, and only checks whether it contains
            // a dot.
            return methodName.Contains(".");
        }

        /// <summary>
        /// 判断连通性
        /// </summary>
        /// <returns>连通性判断</returns>
        private object IsConnectTestV1()
        {

            // V2 replies through the BIP-P-CODE, BIP-MESSAGE and BIP-DATA-TYPE headers,
            // URL-encoding the Chinese message so it is valid in a header, and returns a plain
            // success string as the body.
            if (this.Version == "V2")
            {
                HttpContext.Current.Response.AppendHeader("BIP-P-CODE", "00000");
                HttpContext.Current.Response.AppendHeader("BIP-MESSAGE", HttpContext.Current.Server.UrlEncode("成功"));
                HttpContext.Current.Response.AppendHeader("BIP-DATA-TYPE", "JSON");

                return "连通性测试成功";
            }
            else
            {
                Dictionary<string, object> result = null;
                ParseRequest(HttpContext.Current);
                if (!string.IsNullOrEmpty(HttpContext.Current.Request["AppKey"]))
                {
                    result = new Dictionary<string, object>();
                    result.Add("p_code", "00000");
                    result.Add("error", "校验成功");
                    var appkey = HttpContext.Current.Request["AppKey"];
                    result.Add("appKey", appkey);
                    // A key accepted by the open-platform check returns success at once, before
                    // any orgId lookup.
                    if (this.IsAllowAppkeyFromOpenPlatform(appkey, null))
                    {
                        //兼容第三方appkey调用连通性check
                        return global::Newtonsoft.Json.JsonConvert.SerializeObject(result);
                    }

                    // Without an orgId the result keeps p_code 00000. With one, the key is checked
                    // again and then looked up through IRestClientConfig.
                    string orgId = HttpContext.Current.Request["orgId"];
                    if (!string.IsNullOrEmpty(orgId))
                    {
                        if (this.IsAllowAppkeyFromOpenPlatform(appkey, orgId))
                        {
                            return global::Newtonsoft.Json.JsonConvert.SerializeObject(result);
                        }

                        var restService = ServiceFinder.Find<IRestClientConfig>();
                        var res = restService.IsAppKeyAllow(appkey, orgId);

                        // A null answer means the key is unknown (57001); a non-null answer with
                        // IsAllow false means the key is known but blocked (57002).
                        if (res == null)
                        {
                            result["p_code"] = "57001";
                            result["error"] = "无效秘钥！";
                        }
                        else
                        {
                            if (!res.IsAllow)
                            {
                                result["p_code"] = "57002";
                                result["error"] = "该秘钥禁止访问！";
                            }
                        }
                    }
                }
                else
                {
                    // With no AppKey, the handler builds a Login context itself so PackageData can
                    // add login data. The reply also carries the server's local time formatted
                    // yyyy-MM-dd HH:mm:ss.
                    this.BuildContext("IAccessResource_cli", "Login");

                    RestContextCallInfo cInfo = context.CallInfos.FirstOrDefault();
                    if (cInfo != null)
                    {

                        result = new Dictionary<string, object>();
                        Dictionary<string, object> retV0 = new Dictionary<string, object>();
                        result.Add("p_code", "00000");
                        result.Add("error", "校验成功");
                        result.Add("serverDateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                        this.Context.RestRender.PackageData(this.Context, ref result, ref retV0, false);
                    }
                }

                if (result != null)
                {
                    // The resource lookup uses the returned aesKey as placeholder {0} when
                    // PackageData supplied one, and otherwise the literal text aesKey; the value
                    // returned is the serialized result dictionary.
                    IList<string> paras = new List<string>() { "aesKey" };
                    if (result.ContainsKey("aesKey"))
                    {
                        paras = new List<string>() { result["aesKey"].ToString() };
                    }
                    var jd = global::Newtonsoft.Json.JsonConvert.SerializeObject(result);
                    string ret = ResxHelper.GetResxValue("UAP.Rest.Encrypt", paras);
                    return jd;
                }
            }
            // Null is reached only in V1, when no AppKey was given and the built context has no
            // call info.
            return null;
        }

        /// <summary>
        /// 解析请求
        /// </summary>
        /// <param name="context">当前请求上下文</param>
        private void ParseRequest(HttpContext context)
        {
            this.Context = new RestContext();
            this.Context.Version = this.Version;
            RestRequestRender render = new RestRequestRender();
            this.Context.RestRender = render;
            render.Initialize(this.Context);
        }

        /// <summary>
        /// 控制台调用时appkey校验
        /// </summary>
        /// <param name="appkey"></param>
        /// <param name="orgId"></param>
        /// <returns></returns>
        private bool IsAllowAccess(string appkey, string orgId)
        {
            return IsAllowAppkeyFromOpenPlatform(appkey, orgId);
        }

        /// <summary>
        /// 是否是第三方appkey，第三方的appkey的校验走第三方接口
        /// </summary>
        /// <param name="appkey"></param>
        /// <param name="orgId"></param>
        /// <returns></returns>
        private bool IsAllowAppkeyFromOpenPlatform(string appkey, string orgId)
        {
            // Keys listed in the comma-separated AllowAppkeys setting make this return false
            // without consulting RestAuthorized; all other keys are decided by
            // RestAuthorized.CheckAppKey. Entries are compared exactly, so a space after a comma
            // becomes part of that key.
            string str = ConfigurationManager.AppSettings["AllowAppkeys"];
            if (!string.IsNullOrEmpty(str))
            {
                string[] aAppkey = str.Split(new char[] { ',' });
                foreach (string key in aAppkey)
                {
                    if (key == appkey)
                    {
                        return false;
                    }
                }
            }

            return RestAuthorized.CheckAppKey(appkey);
        }


        /// <summary>
        /// 调用函数
        /// </summary>
        /// <returns>返回函数计算结果</returns>
        private object Invoke()
        {
            // Builds the login path for the current version, such as /rest/V1/IAccessResource_cli.
            // Both sides are upper-cased, so the comparison ignores case.
            string loginUri = "/rest/" + this.Version + "/IAccessResource_cli";
            //如果是REST_SERVICE调用或登录调用，不做登录验证
            string requestPath = HttpContext.Current.Request.Path ?? string.Empty;
            // Session checks are skipped for REST_SERVICE paths and the login path. Every other
            // call needs a TicketID whose session ISessionClient still reports as existing.
            if (!requestPath.ToUpper().Contains("REST_SERVICE") && !requestPath.ToUpper().Contains(loginUri.ToUpper()))
            {
                if (RestSession.TicketID == null)
                {
                    ExceptionHelper.BuildException(RestMessageKey.RestAccessDenied);
                }

                var sessionClient = ServiceFinder.Find<ISessionClient>();

                if (!sessionClient.IsSessionExits(RestSession.TicketID))
                {
                    ExceptionHelper.BuildException(RestMessageKey.SessionExpired);
                }
            }

            // BeforeInvoke runs before the call info is taken, and AfterInvoke runs after
            // ReturnResult or ReturnError, so the renderer's ResponseValue is read only after all
            // three.
            this.Context.RestRender.BeforeInvoke(Context);

            RestContextCallInfo callinfo = this.Context.CallInfos.First();

            BusinessResult result = this.Context.RestRender.Invoke(callinfo.ResourceName, callinfo.MethodName, callinfo.IsRestService);

            if (result.IsSuccess)
            {
                this.Context.RestRender.ReturnResult("Success", 200, result.ReturnValue);
            }
            else
            {
                RestException exp = null;
                if (result.Exp is RestException)
                {
                    exp = result.Exp;
                }
                else
                {
                    // A failure that is not a RestException becomes code 55401 with status 500;
                    // the original exception's message is not copied.
                    RestException temp = new RestException();
                    temp.Code = "55401";
                    exp = temp;
                }
                this.Context.RestRender.ReturnError(exp.Code, 500, exp.Message);
            }

            this.Context.RestRender.AfterInvoke(null);

            return this.Context.RestRender.ResponseValue;
        }

        private void BuildContext(string resourceName, string methodName)
        {
            this.Context = new RestContext();
            // Unlike ParseRequest, this uses RestConfig.ServiceVersion rather than the handler's
            // Version, and it fills the call info by hand instead of reading it from the request.
            this.Context.Version = RestConfig.ServiceVersion; //默认直接取当前内部版本号
            this.Context.RestRender = new RestRequestRender();
            this.Context.RestRender.Initialize(this.Context);
            RestContextCallInfo callInfo = new RestContextCallInfo();
            callInfo.ResourceName = resourceName;
            callInfo.MethodName = methodName;
            this.Context.CurrentCallInfo = callInfo;
            // CallInfos holds exactly this one entry, so FirstOrDefault in IsConnectTestV1 finds
            // it.
            this.Context.CallInfos = new System.Collections.Generic.List<RestContextCallInfo>();
            this.Context.CallInfos.Add(callInfo);
        }
    }
}
