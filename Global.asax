<%@ Application Language="C#" %>
<%@ Import Namespace="System.Web.Http" %>
<%@ Import Namespace="System.Web.Http.WebHost" %>
<%@ Import Namespace="System.Web.Routing" %>
<%@ Import Namespace="System.Web.SessionState" %>
<script runat="server">
    // The start of the site: the Web API routes and services of 097.
    void Application_Start(object sender, EventArgs e)
    {
        GlobalConfiguration.Configure(Lanmeria.TP.Web.Http.WebApiConfig.Register);
        // TControllerDispatcher reads the request's session: Web API requests get one.
        foreach (RouteBase route in RouteTable.Routes)
        {
            Route webRoute = route as Route;
            if (webRoute != null && webRoute.RouteHandler is HttpControllerRouteHandler)
            {
                webRoute.RouteHandler = new SessionRouteHandler();
            }
        }
    }

    class SessionRouteHandler : IRouteHandler
    {
        public IHttpHandler GetHttpHandler(RequestContext requestContext)
        {
            return new SessionControllerHandler(requestContext.RouteData);
        }
    }

    class SessionControllerHandler : HttpControllerHandler, IRequiresSessionState
    {
        public SessionControllerHandler(RouteData routeData)
            : base(routeData)
        {
        }
    }
</script>
