namespace Ufida.T.EAP
{
    using System.Web;
    using Ufida.T.EAP.Net.HttpRequestManager;

    /// <summary>
    /// 当前请求的上下文
    /// </summary>
    public class EAPContext
    {
        private readonly HttpContext httpContext;

        private EAPContext(HttpContext httpContext)
        {
            this.httpContext = httpContext;
        }

        public static EAPContext Current
        {
            get { return new EAPContext(HttpContext.Current); }
        }

        /// <summary>
        /// 当前http请求
        /// </summary>
        public object getHttpRequest()
        {
            return new HttpRequestProxy(this.httpContext.Request);
        }
    }
}
