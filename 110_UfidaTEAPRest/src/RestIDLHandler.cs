/*
 * Handles IDL-style REST requests. A RestRequestIDLRender parses the request into call infos.
 * Invoke then dispatches on the first call's MethodParamValue to a PageDataConvertor operation or
 * a direct renderer call. The returned entities' fields are merged into a status dictionary.
 * ProcessRequest appends extra headers from RestMessageContext, then writes the renderer's
 * response value as UTF-8 JSON.
 */
namespace Ufida.T.EAP.Rest
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.SessionState;
    using

    AjaxPro;
    using Ufida.T.EAP.AopBase;
    using Ufida.T.EAP.Runtime.ModelMetadata;
    using Ufida.T.EAP.Runtime.ModelMetadata.Interface;
    using Ufida.T.EAP.Runtime.ModelMetadata.Domain;
    using Ufida.T.EAP.SM.Interface;
    using Ufida.T.Server.Ext;
    using Ufida.T.EAP.MDF;
    using Ufida.T.EAP.Rest.API.Interface.Struct;

    /// <summary>
    /// Rest接口入口文件
    /// </summary>
    public class RestIDLHandler : IHttpHandler, IRequiresSessionState
    {
        /// <summary>
        /// 服务上下文
        /// </summary>
        private RestContext context;

        /// <summary>
        /// 服务上下文
        /// </summary>
        public RestContext Context
        {
            get { return context; }
            set { context = value; }
        }

        public RestIDLHandler()
        {
        }

        public bool IsReusable
        {
            get { return false; }
        }

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "application/json; charset=UTF-8";
            this.Parse(context);
            object value = this.Invoke();

            // Headers are appended before Write and Flush, since ASP.NET rejects new headers once
            // the response has been flushed.
            RestMessageContext.AppendExtDatasHeaders(context);

            context.Response.Write(value);
            context.Response.Flush();

            context.Response.End();
        }

        /// <summary>
        /// 解析请求
        /// </summary>
        /// <param name="context">当前请求上下文</param>
        private void Parse(HttpContext context)
        {

            this.Context = new RestContext();
            this.Context.Version = "REST_SERVICE";

            RestRequestIDLRender render = new RestRequestIDLRender();
            this.Context.RestRender = render;
            render.Initialize(this.Context);
        }

        /// <summary>
        /// 调用函数
        /// </summary>
        /// <returns>返回函数计算结果</returns>
        private object Invoke()
        {
            this.Context.RestRender.BeforeInvoke(Context);

            
            RestContextCallInfo callinfo = this.Context.CallInfos.First();

            ResultInfo resultInfo = null;
            // QUERY with a non-empty id argument fetches one record through GetData; without an id
            // it returns a list through GetListData.
            if ("QUERY".Equals(callinfo.MethodParamValue))
            {
                if(!(callinfo.Arguments.ContainsKey("id") && !string.IsNullOrEmpty(callinfo.Arguments["id"])))
                resultInfo = new PageDataConvertor().GetListData(callinfo);
                else resultInfo = new PageDataConvertor().GetData(callinfo);
            }
            if ("SAVE".Equals(callinfo.MethodParamValue)) //兼容老的处理逻辑
            {
                resultInfo = new PageDataConvertor().Save(callinfo);
            }
            if ("SUBMIT".Equals(callinfo.MethodParamValue))
            {
                resultInfo = new PageDataConvertor().Submit(callinfo);
            }
            if ("RECALL".Equals(callinfo.MethodParamValue)) //撤回
            {
                resultInfo = new PageDataConvertor().Recall(callinfo);
            }
            if ("AUDIT".Equals(callinfo.MethodParamValue))
            {

                resultInfo = new PageDataConvertor().Audit(callinfo);
            }
            // CALLIDL returns straight after ReturnResult, so it skips the entity merge and
            // AfterInvoke, and it reports Success whatever the BusinessResult contains.
            if ("CALLIDL".Equals(callinfo.MethodParamValue))
            {
                BusinessResult result = this.Context.RestRender.Invoke(callinfo.ResourceName, callinfo.MethodName,callinfo.IsRestService);
                this.Context.RestRender.ReturnResult("Success", 200, result.ReturnValue);
                return this.Context.RestRender.ResponseValue;
            }

            Dictionary<string, object> ret = new Dictionary<string, object>();
            ret.Add("status", "Success");
            ret.Add("code", "200");


            // An unrecognised MethodParamValue leaves resultInfo null, so an empty ResultInfo is
            // used and a status-only reply is still rendered.
            if (resultInfo == null)
            {
                resultInfo = new ResultInfo();
            }

            this.Context.RestRender.Render(ret, resultInfo);

            // Each entity must be a Dictionary<string, object>. Keys with either marker prefix are
            // dropped. A key already present in ret, such as status, code or a key repeated across
            // entities, makes Dictionary.Add throw ArgumentException.
            foreach (object item in resultInfo.Entities)
            {
                Dictionary<string, object> entity = item as Dictionary<string, object>;

                foreach (KeyValuePair<string, object> kvp in entity)
                {
                    if (kvp.Key.Trim().StartsWith("__BIP__PROP_NO_KEYS")
                        || kvp.Key.Trim().StartsWith("bip_no_key_for_rest_execption"))
                    {
                        continue;
                    }

                    ret.Add(kvp.Key, kvp.Value);
                }
            }
            // Render is called a second time, now after AfterInvoke and with the merged entity
            // fields in ret.
            this.Context.RestRender.AfterInvoke(null);
            this.Context.RestRender.Render(ret, resultInfo);

            return this.Context.RestRender.ResponseValue;
        }

        
    }

 
}
