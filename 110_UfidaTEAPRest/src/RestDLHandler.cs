/*
 * Serves a REST request in three steps. A fresh RestContext gets a RestRequestDLRender, which
 * reads the request during Initialize. The first parsed call is then invoked, and the renderer's
 * response value is written as UTF-8 JSON. Parse fills the Context property that Invoke reads, so
 * ProcessRequest must call them in that order.
 */
namespace Ufida.T.EAP.Rest
{
    using System;
    using System.Web;
    using System.Web.SessionState;
    using AjaxPro;
    using Ufida.T.EAP.AopBase;
    using System.Linq;

    /// <summary>
    /// Rest接口入口文件
    /// </summary>
    public class RestDLHandler : IHttpHandler, IRequiresSessionState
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

        public RestDLHandler()
        {

        }
        public bool IsReusable
        {
            // False because each request stores its RestContext in this instance, and a shared
            // instance would let concurrent requests overwrite each other's context.
            get { return false; }
        }

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "application/json; charset=UTF-8";
            this.Parse(context);
            object value = this.Invoke();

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

            RestRequestDLRender render = new RestRequestDLRender();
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
            // First throws InvalidOperationException when Initialize produced no call info; only
            // the first call is ever executed.
            RestContextCallInfo callinfo = this.Context.CallInfos.First();
            
            BusinessResult result = this.Context.RestRender.Invoke(callinfo.ResourceName,callinfo.MethodName,callinfo.IsRestService);

            if (result.IsSuccess)
            {
                this.Context.RestRender.ReturnResult("Success", 200, result.ReturnValue);
            }
            else
            {
                // A failure that is not already a RestException is reported with code 55401 and
                // HTTP status 500, using the message of a new, empty RestException rather than the
                // original exception's message.
                RestException exp = null;
                if (result.Exp is RestException)
                {
                    exp = result.Exp;
                }
                else
                {
                    RestException temp = new RestException();
                    temp.Code = "55401";
                    exp = temp;
                }
                this.Context.RestRender.ReturnError(exp.Code, 500, exp.Message);
            }

            this.Context.RestRender.AfterInvoke(null);

            return this.Context.RestRender.ResponseValue;
        }

        /// <summary>
        /// Drops everything up to and including the first dot, then trims underscores from both
        /// ends: "A.B_x_" gives "B_x". With no dot, IndexOf returns -1, so the whole string is kept
        /// before trimming.
        /// </summary>
        private string GetOutsideInterceName(string interfaceName)
        {
            int index = interfaceName.IndexOf(".");
            string result = interfaceName.Substring(index + 1);
            return result.Trim('_');
        }

    }


}
