/*
 * Configures Web API at startup with attribute routes, routes and online-check exemptions read
 * from an XML file, a replacement action value binder and two extra formatters. Every route read
 * from the file gets a route handler wrapping the dispatcher from TControllerDispatcherFactory.
 * The exemption list filled here is read by TControllerDispatcher on each request.
 */
using AjaxPro;
using Lanmeria.TP.Web.Http.Formatting;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Web;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Dispatcher;
using System.Web.Http.ModelBinding;
using System.Web.Http.Routing;
using System.Xml;
using Ufida.T.EAP.Logging;

namespace Lanmeria.TP.Web.Http
{
    public static class WebApiConfig
    {
        /// <summary>
        /// Pairs of (absolute path, HTTP method) exempt from the online check, where an empty
        /// method means any method; only ReadAllRoutes fills it.
        /// </summary>
        internal static List<Tuple<string, string>> CheckRequest;

        public static void Register(HttpConfiguration config)
        {
            // Web API configuration and services

            // Web API routes
            config.MapHttpAttributeRoutes();

            // Errors in the route file are logged with their message only and do not stop
            // registration, so the binder and formatters are still set up.
            try
            {
                ReadAllRoutes(config);
            }
            catch (Exception e)
            {
                LogManager.GetLogger("T Api注册").Error("读取配置文件注册路由时出错：" + e.Message);
            }

            // replace the default action value binder with a custom one that supports ComplexObj parameters
            config.Services.Replace(typeof(IActionValueBinder), new TActionValueBinder());

            // add the AjaxPro formatter at last position and the json formatter at first position.
            Collection<MediaTypeFormatter> formatters = config.Formatters;
            formatters.Add(new AjaxProMediaTypeFormatter());
            // Inserting at index 0 makes the custom JSON formatter the first one considered, while
            // the AjaxPro formatter comes last.
            formatters.Insert(0, new TJsonMediaTypeFormatter());
        }

        private static void ReadAllRoutes(HttpConfiguration config)
        {
            var doc = new XmlDocument();

            var parent = new DirectoryInfo(HttpContext.Current.Server.MapPath("~/"));
            // The file sits beside the site folder, under the site root's parent directory in
            // Appserver\config\tapiroutes.xml.
            var fileName = parent.Parent.FullName + @"\Appserver\config\tapiroutes.xml";
            doc.Load(fileName);
            var routeConfigElement = doc.DocumentElement;
            // Each child of the first "routes" element needs "template" and "name" attributes; a
            // missing one throws, which ends the read and leaves the later routes and CheckRequest
            // unset.
            foreach (XmlNode xmlNode in routeConfigElement.GetElementsByTagName("routes")[0].ChildNodes)
            {
                var url = xmlNode.Attributes["template"].Value;
                var name = xmlNode.Attributes["name"].Value;
                var parameters = new Dictionary<string, object>();
                // Routes get no defaults or constraints, and each one gets its own TRoutHandle
                // around the dispatcher returned by the factory.
                config.Routes.MapHttpRoute(name, url, parameters, null, handler: new TRoutHandle(TControllerDispatcherFactory.GetControllerDispatcher(config)));
            }

            CheckRequest = new List<Tuple<string, string>>();
            foreach (XmlNode xmlNode in routeConfigElement.GetElementsByTagName("checkrequest")[0].ChildNodes)
            {
                // A missing "method" attribute gives an empty method, which the dispatcher treats
                // as matching every method.
                var methodAttribute = xmlNode.Attributes["method"];
                var method = methodAttribute == null ? string.Empty : methodAttribute.Value;
                var tuple = new Tuple<string, string>(xmlNode.InnerText, method);
                CheckRequest.Add(tuple);
            }
        }
    }
}
