namespace Ufida.T.EAP.Rest
{
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.Script.Serialization;
    using System.Web.SessionState;
    using Newtonsoft.Json;
    using Ufida.T.EAP.AopBase;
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
        /// HttpContext
        /// </summary>
        [ScriptIgnore]
        public HttpContext HttpContext
        {
            get { return HttpContext.Current; }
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
