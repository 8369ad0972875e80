namespace Ufida.T.EAP.Rest
{
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.Script.Serialization;
    using System.Web.SessionState;
    using Newtonsoft.Json;
    using Ufida.T.EAP.AopBase;
    using Ufida.T.EAP.Service;
    using Ufida.T.EAP.SM.Interface;
    using Ufida.T.SM.Login.DTO;

    /// <summary>
    /// 服务上下文类
    /// </summary>
    public class RestContext
    {
        /// <summary>
        /// Rest 请求响应客户端
        /// </summary>
        private IRestRender restRender;
        /// <summary>
        /// 版本号
        /// </summary>
        private string version;
        /// <summary>
        /// 基本信息
        /// </summary>
        private RestContextBaseInfo baseInfo;
        /// <summary>
        /// 客户端用户标识信息
        /// </summary>
        private RestContextAuthorizationInfo authorizationInfo;
        /// <summary>
        /// 调用信息
        /// </summary>
        private List<RestContextCallInfo> callinfos;
        /// <summary>
        /// 当前调用信息
        /// </summary>
        private RestContextCallInfo currentCallInfo;

        /// <summary>
        /// 上传文件
        /// </summary>
        private List<string> uploadFiles;

        /// <summary>
        /// 解析器赋给的HttpContext
        /// </summary>
        private HttpContext httpContext;

        /// <summary>
        /// HttpContext
        /// </summary>
        [ScriptIgnore]
        public HttpContext HttpContext
        {
            get { return this.httpContext ?? HttpContext.Current; }
            set { this.httpContext = value; }
        }

        /// <summary>
        /// Rest 请求响应客户端
        /// </summary>
        [ScriptIgnore]
        public IRestRender RestRender
        {
            get { return this.restRender; }
            set { this.restRender = value; }
        }

        /// <summary>
        /// 版本号
        /// </summary>
        public string Version
        {
            get { return this.version; }
            set { this.version = value; }
        }


        /// <summary>
        /// 基本信息
        /// </summary>
        public RestContextBaseInfo BaseInfo
        {
            get { return this.baseInfo; }
            set { this.baseInfo = value; }
        }

        /// <summary>
        /// 客户端用户标识信息
        /// </summary>
        public RestContextAuthorizationInfo AuthorizationInfo
        {
            get { return this.authorizationInfo; }
            set { this.authorizationInfo = value; }
        }

        /// <summary>
        /// 调用信息
        /// </summary> 
        public List<RestContextCallInfo> CallInfos
        {
            get { return callinfos; }
            set { callinfos = value; }
        }
        
        /// <summary>
        /// 当前调用信息
        /// </summary>
        public RestContextCallInfo CurrentCallInfo
        {
            get { return currentCallInfo; }
            set { currentCallInfo = value; }
        }

        /// <summary>
        /// 上传文件
        /// </summary>
        public List<string> UploadFiles
        {
            get { return uploadFiles; }
            set { uploadFiles = value; }
        }

        /// <summary>
        /// 请求标识
        /// </summary>
        public string RequestId { get; set; }

        /// <summary>
        /// 请求方式
        /// </summary>
        public HttpRequestType HttpRequestType { get; set; }

        /// <summary>
        /// 请求内容类型
        /// </summary>
        public string ContentType { get; set; }

        /// <summary>
        /// oauth_token
        /// </summary>
        public string ConsumerKey { get; set; }

        /// <summary>
        /// oauth_signature
        /// </summary>
        public string ConsumerSecret { get; set; }

        /// <summary>
        /// 请求的方法名
        /// </summary>
        public string Method { get; set; }

        /// <summary>
        /// 服务名
        /// </summary>
        public string Service { get; set; }

        /// <summary>
        /// 服务接口全名，多个以逗号分隔
        /// </summary>
        public string ServiceInterface { get; set; }

        /// <summary>
        /// 接口方法签名
        /// </summary>
        public string InterfaceMethod { get; set; }

        /// <summary>
        /// 请求地址
        /// </summary>
        public string RequestUrl { get; set; }

        /// <summary>
        /// 是否单个调用
        /// </summary>
        public bool IsSingleCallInfo { get; set; }

        /// <summary>
        /// 是否旧的会话流程
        /// </summary>
        public bool IsOlderSessionFlow { get; set; }

        /// <summary>
        /// 请求数据
        /// </summary>
        [ScriptIgnore]
        public RestRequestData Request { get; set; }

        /// <summary>
        /// 请求内容
        /// </summary>
        [ScriptIgnore]
        public RestRendererContent Renderer { get; set; }

        /// <summary>
        /// 服务调用
        /// </summary>
        [ScriptIgnore]
        public Func<object> Dispatcher { get; set; }

        /// <summary>
        /// 登录凭据信息
        /// </summary>
        public RestAuthInfo AuthInfo { get; set; }

        /// <summary>
        /// 帐套信息
        /// </summary>
        public global::Account.Core.AccountInfo AccountInfo { get; set; }

        /// <summary>
        /// 服务方法参数
        /// </summary>
        public Dictionary<string, object> Arguments { get; set; }

        /// <summary>
        /// 从请求头取Cookie
        /// </summary>
        public string HttpDataPostGetCookiesFormHeader()
        {
            return this.HttpContext.Request.Headers["Cookie"] ?? string.Empty;
        }

        /// <summary>
        /// 鉴权通过后调用服务
        /// </summary>
        public object OnInvoke(RestContext context)
        {
            return context.Dispatcher.Invoke();
        }

        public object ToDynamic()
        {
            var xx = this.BaseInfo;
            dynamic result = new
            {
                version = this.Version,
                authorizationInfo = this.AuthorizationInfo,
                baseinfo = xx,
                callinfos = this.CallInfos,
                attributes = this.BaseInfo.Attributes
            };
            return result;
        }
    }
}
