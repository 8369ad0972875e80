using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Ufida.T.EAP.Logging;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Dispatcher;
using System.Web.Http.Hosting;


namespace Lanmeria.TP.Web.Http
{
    /// <summary>
    /// An ApiController that actions can inherit for setting http result data handling exceptoin 
    /// in order working with T platform client component.
    /// 
    /// When actions returns ,client must set requst header below(in order to accept json data):
    /// 
    /// <code>
    /// Accept：application/json
    /// Content-type：application/json
    /// </code>
    /// 
    /// and client must set Authorization header below for authorize usage:
    /// 
    /// <code>
    /// Authorization：open2web &lt;token&gt;
    /// </code>
    /// 
    /// or
    /// 
    /// <code>
    /// Authorization：bearer &lt;token&gt;
    /// </code>
    /// </summary>
    public abstract class TApiControllerBase : ApiController
    {
        /// <summary>
        /// The ASP.NET session of the request (the site's Web API routes give requests one).
        /// </summary>
        protected System.Web.SessionState.HttpSessionState Session
        {
            get { return System.Web.HttpContext.Current == null ? null : System.Web.HttpContext.Current.Session; }
        }

        public override Task<HttpResponseMessage> ExecuteAsync(HttpControllerContext controllerContext, CancellationToken cancellationToken)
        {
            return base.ExecuteAsync(controllerContext, cancellationToken);
        }

        protected override void Initialize(HttpControllerContext controllerContext)
        {
            base.Initialize(controllerContext);
        }

        private HttpActionContext BindHttpActionContext(HttpControllerContext controllerContext, HttpActionDescriptor dispatcher)
        {

            return new HttpActionContext(
                  controllerContext,
                   dispatcher);
        }

    }
}
