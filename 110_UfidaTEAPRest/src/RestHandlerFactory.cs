/*
 * Gives ASP.NET a new RestHandler with the default V1 version for every request. ReleaseHandler
 * does nothing, since handlers are never reused.
 */
namespace Ufida.T.EAP.Rest
{
    using System.Web;
    using System.Web.SessionState;
    using AjaxPro;
    using Ufida.T.EAP.AopBase;

    /// <summary>
    /// Restfull 请求工厂类
    /// </summary>
    public class RestHandlerFactory : IHttpHandlerFactory, IRequiresSessionState
    {
        public IHttpHandler GetHandler(HttpContext context, string requestType, string url, string pathTranslated)
        {
            return new RestHandler();
        }

        public void ReleaseHandler(IHttpHandler handler)
        {
        }
    }

}
