/*
 * Runs before every routed Web API call to establish the caller's session id and to reject callers
 * who are not online, then selects and runs the controller itself. The session id lives in
 * CallContext under "c_u_i_d". It comes, in order, from an existing value, a Bearer token in cloud
 * deployments, an "open2web" token, or the ASP.NET session id. Unless the request's path and
 * method match an entry in WebApiConfig.CheckRequest, the current user must exist and pass the
 * login service's online check, and open2web callers always count as online. A failed check
 * abandons the ASP.NET session and returns 401; otherwise the controller chosen by the configured
 * selector runs.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;
using Ufida.T.EAP.Aop.Server;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.AopBase;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.Logging;
using Ufida.T.SM.Login.Interface;
using System.Web.Http;
using System.Runtime.Remoting.Messaging;
using CallContext = System.Runtime.Remoting.Messaging.CallContext;
using System.Web.Http.Controllers;
using System.Web.Http.Dispatcher;
using System.Web.Http.Hosting;
using Ufida.T.EAP.Aop;
using Lanmeria.TP.Web.Interface;

namespace Lanmeria.TP.Web.Http
{
    /// <summary>
    /// An ControllerDispatcher used for the enterprisy platform tapi,control client session before execute action..
    /// 
    /// All data post to server should be like this(System.Web.Http.FromBodyAttribute for content in message body):
    /// 
    /// <code>
    /// string Get(Order order,
    /// 		[System.Web.Http.FromBody]PersonBasic personBasic,
    /// 		[Lanmeria.TP.Web.Http.TComplexObj]PersonBasic persons[])
    /// </code>
    /// </summary>
    public class TControllerDispatcher : HttpControllerDispatcher
    {
        public TControllerDispatcher(HttpConfiguration configuration)
            : base(configuration)
        {
        }
        /// <summary>
        /// Logger named "controllerdispatcher", used for diagnostics when a session check fails.
        /// </summary>
        private Ufida.T.EAP.Logging.ILog log = Ufida.T.EAP.Logging.LogManager.GetLogger("controllerdispatcher");
        protected override Task<HttpResponseMessage> SendAsync(
            HttpRequestMessage request,
            CancellationToken cancellationToken)
        {

            // Set only by an open2web header; when true, the online check passes without calling
            // the login service.
            bool open2Web = false;
            //control login session
            if (CallContext.GetData("c_u_i_d") == null)
            {
                // The expected form is "scheme code" split on spaces: "Bearer abc123" gives scheme
                // "Bearer" and code "abc123". Any other number of parts leaves the session id
                // unset here.
                var authorization = HttpContext.Current.Request.Headers.Get("Authorization");
                if (!string.IsNullOrEmpty(authorization))
                {
                    var secprotocols = authorization.Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                    if (secprotocols.Length == 2)
                    {
                        var secprotocol = secprotocols[0];
                        var tpCode = secprotocols[1];
                        if (!string.IsNullOrEmpty(tpCode) && string.Compare(secprotocol, "Bearer", true) == 0)
                        {
                            // Outside cloud deployments a Bearer header sets nothing, so the
                            // session id falls back to the ASP.NET session id below.
                            if (ServerConstants.GetDeploymentType() == TPDeployment.DeploymentType.Cloud)
                            {
                                var token = TPToken.Get(tpCode);
                                CallContext.SetData("c_u_i_d", token.Cuid);
                                //cloud userInfo shoud be null,so add datasource to session
                                HttpContext.Current.Items["tptoken"] = token;
                                UserInfo user = TPContext.Current.User as UserInfo;
                                if (user != null)
                                {
                                    SessionManager.getSession(token.Cuid).setAttribute("dsName", user.DataSource);
                                }
                                // The token stays in HttpContext.Items only while the current user
                                // is read and that user's DataSource is stored in the session as
                                // "dsName"; removing it here keeps it from outliving this block.
                                HttpContext.Current.Items.Remove("tptoken");
                            }
                        }
                        else if (!string.IsNullOrEmpty(tpCode) && string.Compare(secprotocol, "open2web", true) == 0)
                        {
                            // The decoded code itself becomes the session id, and the logical
                            // "open2web" flag flows on to code called during this request.
                            var free = TPToken.Decode(tpCode);
                            CallContext.SetData("c_u_i_d", free);
                            CallContext.LogicalSetData("open2web", true);
                            open2Web = true;
                        }
                    }
                }
            }

            // Reached when no header supplied an id; the ASP.NET session id then becomes the
            // session key, which requires HttpContext.Current.Session to be available.
            if (CallContext.GetData("c_u_i_d") == null)
            {
                //set sessionid for test
                CallContext.SetData("c_u_i_d", System.Web.HttpContext.Current.Session.SessionID);
            }

            var login = ServiceFactory.getService() as ILogin;
            // Read only after all the branches above, so it holds whichever source supplied the
            // id.
            var sessionId = CallContext.GetData("c_u_i_d").ToString();
            var method = request.Method.Method;
            var path = request.RequestUri.AbsolutePath;
            try
            {
                UserInfo userInfo = new UserInfo();
                // If reading the user throws, the failure is logged and the read is tried once
                // more; a second exception is not a SessionException, so it leaves SendAsync.
                try
                {
                    userInfo = TPContext.Current.User as UserInfo;
                }
                catch (Exception ex)
                {
                    log.Warn("TPContext.Current.User:", ex);
                    userInfo = TPContext.Current.User as UserInfo;
                }

                // Becomes true when this request is exempt from the online check. Entries match
                // the absolute path exactly, ignoring case, and an entry with an empty method
                // matches any HTTP method, so ("/api/login", "") exempts both GET and POST on that
                // path.
                bool iscontinue = false;
                //check should do checkonline or not.
                foreach (var tuple in WebApiConfig.CheckRequest)
                {
                    if (tuple.Item1.Equals(path, StringComparison.OrdinalIgnoreCase))
                    {
                        if (string.IsNullOrEmpty(tuple.Item2) || method.Equals(tuple.Item2, StringComparison.OrdinalIgnoreCase))
                        {
                            iscontinue = true;
                            break;
                        }
                    }
                }

                if (!iscontinue)
                {
                    // A null user is rejected even for open2web callers; only the online-check
                    // call is skipped for them.
                    if (userInfo != null)
                    {
                        bool isOnline = false;
                        if (open2Web)
                        {
                            isOnline = true;
                        }
                        else
                        {
                            isOnline = login.CheckUserOnLine(userInfo, sessionId);
                        }
                        if (!isOnline)
                        {
                            log.Warn("userInfo:" + JsonConvert.SerializeObject(userInfo));
                            log.Warn("login.CheckUserOnLine(userInfo, sessionID):" + isOnline.ToString());
                            HttpContext.Current.Session.Abandon();
                            throw new SessionException("用户未登录或会话已过期，请重新登录。");
                        }
                    }
                    else
                    {
                        log.Warn("userInfo=null");
                        HttpContext.Current.Session.Abandon();
                        throw new SessionException("用户未登录或会话已过期，请重新登录。");
                    }
                }
            }
            catch (SessionException ex)
            {
                log.Warn("用户未登录或会话已过期，请重新登录", ex);
                // Any session failure becomes a 401 error response built from the exception.
                return Task.FromResult(request.CreateErrorResponse(System.Net.HttpStatusCode.Unauthorized, ex));
            }
            // Only exceptions thrown synchronously while selecting and creating the controller are
            // converted here. An HttpResponseException, such as the selector's 404, returns its
            // own response, and anything else returns a 500. Failures inside the task returned by
            // the controller travel in that task instead.
            try
            {
                return sendAsyncCore(request, cancellationToken);
            }
            catch (HttpResponseException hre)
            {
                return Task.FromResult(hre.Response);
            }
            catch (Exception ex)
            {
                return Task.FromResult(request.CreateErrorResponse(System.Net.HttpStatusCode.InternalServerError, ex));
            }
        }

        /// <summary>
        /// Asks the selector from TApiService.TServices for a descriptor, creates the controller,
        /// aligns the request's configuration, then runs the controller with a fresh controller
        /// context.
        /// </summary>
        private Task<HttpResponseMessage> sendAsyncCore(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            HttpControllerDescriptor httpControllerDescriptor =
                  TApiService.TServices(Configuration).GetHttpControllerSelector().SelectController(request);
            if (httpControllerDescriptor == null)
                throw new Exception("no such httpControllerDescriptor");

            IHttpController controller = httpControllerDescriptor.CreateController(request);
            if (controller == null)
                throw new Exception("no such Controller");

            // Points the request's configuration property at the descriptor's configuration, so
            // code that calls request.GetConfiguration() during execution sees the same
            // configuration as the controller context.
            var configuration = request.GetConfiguration();
            if (configuration == null)
                request.Properties.Add(HttpPropertyKeys.HttpConfigurationKey, httpControllerDescriptor.Configuration);
            else if (configuration != httpControllerDescriptor.Configuration)
                request.Properties[HttpPropertyKeys.HttpConfigurationKey] = httpControllerDescriptor.Configuration;

            var controllerContext = new HttpControllerContext(
                       httpControllerDescriptor.Configuration,
                       request.GetRouteData(),
                       request);

            controllerContext.Controller = controller;
            controllerContext.ControllerDescriptor = httpControllerDescriptor;

            // Returns the controller's task without awaiting it, so its result or fault goes
            // straight to the caller.
            return controller.ExecuteAsync(controllerContext, cancellationToken);
        }
    }
}
