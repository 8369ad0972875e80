using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using System.Web.Http;
using System.Web.SessionState;
using Lanmeria.TP.Web.Http;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.Aop.Spec;
using Ufida.T.EAP.DataStruct.Context;
using Xunit;

namespace Enterprise.Tests.WebApi
{
    /// <summary>
    /// A T Api controller of the tests, code "Echo" (no controller part is in the build yet).
    /// </summary>
    public class EchoController : TApiControllerBase
    {
        [HttpGet]
        public string Hello(string name)
        {
            return "hello " + name;
        }
    }

    /// <summary>
    /// Web API calls through the routes and services that WebApiConfig registers from
    /// Appserver/config/tapiroutes.xml, and TControllerDispatcher's session check.
    /// </summary>
    [Collection("site")]
    public class DispatcherTests
    {
        private readonly Site site;

        public DispatcherTests(Site site)
        {
            this.site = site;
        }

        /// <summary>
        /// GETs path in an application domain set up as a web application's, one folder below the
        /// repository (which holds Appserver, as the install does), in a session of its own that
        /// user is signed in to (none when null); returns the status and body.
        /// </summary>
        private string Call(string path, string user)
        {
            AppDomain domain = Site.WebDomain("webapi", Path.Combine(site.Root, "bin") + Path.DirectorySeparatorChar);
            domain.SetData("path", path);
            domain.SetData("user", user);
            domain.DoCallBack(Send);
            return (string)domain.GetData("answer");
        }

        private static void Send()
        {
            AppDomain domain = AppDomain.CurrentDomain;
            string cuid = Guid.NewGuid().ToString();
            UserSession session = new UserSession(cuid);
            if (domain.GetData("user") != null)
            {
                session.setAttribute(ISessionConsts.SESSION_USER, new UserInfo { UserID = (string)domain.GetData("user"), DataSource = "UFTData_1", SessionID = cuid, IsLogin = true });
            }
            session.Register();
            string path = (string)domain.GetData("path");
            HttpContext.Current = new HttpContext(new SimpleWorkerRequest(path, "", TextWriter.Null));
            SessionStateUtility.AddHttpSessionStateToContext(HttpContext.Current, new HttpSessionStateContainer(cuid, new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpConfiguration config = new HttpConfiguration();
            WebApiConfig.Register(config);
            try
            {
                using (HttpMessageInvoker server = new HttpMessageInvoker(new HttpServer(config)))
                {
                    HttpResponseMessage answer = server.SendAsync(new HttpRequestMessage(HttpMethod.Get, "http://127.0.0.1/" + path), CancellationToken.None).Result;
                    domain.SetData("answer", (int)answer.StatusCode + " " + answer.Content.ReadAsStringAsync().Result);
                }
            }
            finally
            {
                System.Runtime.Remoting.Messaging.CallContext.FreeNamedDataSlot("c_u_i_d");
            }
        }

        [Fact]
        public void CallIsRoutedByCodeToItsController()
        {
            Assert.Equal("200 \"hello web\"", Call("api/echo/Hello?name=web", "demo"));
        }

        [Fact]
        public void SessionNotSignedInIsRefused()
        {
            Assert.StartsWith("401 ", Call("api/Echo/Hello?name=web", null));
        }

        [Fact]
        public void SiteServesTheRoutesOfItsInstallInTheSignedInSession()
        {
            HttpResponseMessage answer = site.Client.GetAsync("api/NoSuchCode/Hello").Result;

            Assert.Equal(HttpStatusCode.NotFound, answer.StatusCode);
            Assert.Equal("", answer.Content.ReadAsStringAsync().Result);
        }
    }
}
