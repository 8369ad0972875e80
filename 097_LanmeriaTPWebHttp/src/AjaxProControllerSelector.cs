/*
 * Maps Web API requests to controllers by a two-part key built from the route's "namespace" and
 * "controller" values, not by controller name alone. On first use, a lazily built dictionary scans
 * every controller type found by the configured resolvers and keys each one as "domain.subname".
 * The domain is the type's namespace with a leading "Ufida.T." or "Lanmeria.T." removed and a
 * trailing ".UIP" removed. The subname is the type name without its "Controller" suffix.
 * SelectController looks up the request's key in that dictionary, and a missing route value or a
 * miss ends in a 404.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Dispatcher;
using System.Web.Http.Routing;
using Ufida.T.EAP.Logging;

namespace Lanmeria.TP.Web.Http
{
    public class AjaxProControllerSelector : IHttpControllerSelector
    {

        /// <summary>
        /// Supplies the assembly and controller-type resolvers, and every created descriptor is
        /// bound to this configuration.
        /// </summary>
        private readonly HttpConfiguration _configuration;

        /// <summary>
        /// Built once, on the first call to GetControllerMapping or SelectController; Lazy's
        /// default thread-safe mode makes concurrent first callers share a single build.
        /// </summary>
        private readonly Lazy<Dictionary<string, HttpControllerDescriptor>> _controller;

        public AjaxProControllerSelector(HttpConfiguration Config)
        {
            this._configuration = Config;
            this._controller = new Lazy<Dictionary<string, HttpControllerDescriptor>>(this.Initialize_Controller_Dictionary);
        }

        /// <summary>
        /// Returns the same case-insensitive dictionary that SelectController searches, building it
        /// first if needed.
        /// </summary>
        public IDictionary<string, HttpControllerDescriptor> GetControllerMapping()
        {
            return this._controller.Value;
        }

        public HttpControllerDescriptor SelectController(System.Net.Http.HttpRequestMessage Request)
        {
            IHttpRouteData Route_Data = Request.GetRouteData();

            if (Route_Data == null)
                throw new HttpResponseException(HttpStatusCode.NotFound);

            object controllerName = null;
            object appName = null;

            // Both route values must be present, non-empty strings; a value of any other type
            // counts as empty because the as-cast yields null.
            if ((!Route_Data.Values.TryGetValue("controller", out controllerName) || (String.IsNullOrEmpty(controllerName as String))) ||
                !Route_Data.Values.TryGetValue("namespace", out appName) || (String.IsNullOrEmpty(appName as String)))
            {

                throw new HttpResponseException(HttpStatusCode.NotFound);
            }

            // Route values namespace "SM" and controller "Order" give "SM.Order", which matches
            // OrderController in namespace Ufida.T.SM.UIP; because the lookup ignores case,
            // "sm.order" matches it too.
            string key = String.Format("{0}.{1}", appName, controllerName);

            HttpControllerDescriptor Value;
            if (this._controller.Value.TryGetValue(key, out Value))
                return Value;

            throw new HttpResponseException(HttpStatusCode.NotFound);
        }

        private static string LanmeriaPrefix = "Lanmeria.T.";
        private static string UfidaPrefix = "Ufida.T.";
        private static string ControllerSuffix = ".UIP";
        /// <summary>
        /// Strips Web API's standard "Controller" suffix, ignoring case: "OrderController" becomes
        /// "Order", and "OrderApi" comes back unchanged.
        /// </summary>
        private static string getControllerSubName(string controllerName)
        {
            if (controllerName.EndsWith(DefaultHttpControllerSelector.ControllerSuffix, StringComparison.OrdinalIgnoreCase))
            {
                return controllerName.Remove(controllerName.Length - DefaultHttpControllerSelector.ControllerSuffix.Length);
            }
            return controllerName;
        }
        /// <summary>
        /// Removes at most one prefix, checking Ufida first, then a trailing ".UIP":
        /// "Lanmeria.T.HR.UIP" gives "HR", and "Other.Ns" comes back as is. A null namespace throws
        /// NullReferenceException here.
        /// </summary>
        private static string getDomain(string controllerNamespace)
        {
            string domain = controllerNamespace;
            if (controllerNamespace.StartsWith(UfidaPrefix, StringComparison.OrdinalIgnoreCase))
            {
                domain = controllerNamespace.Substring(UfidaPrefix.Length);
            }
            else if (controllerNamespace.StartsWith(LanmeriaPrefix, StringComparison.OrdinalIgnoreCase))
            {
                domain = controllerNamespace.Substring(LanmeriaPrefix.Length);
            }

            if (domain.EndsWith(ControllerSuffix, StringComparison.OrdinalIgnoreCase))
            {
                domain = domain.Remove(domain.Length - ControllerSuffix.Length);
            }
            return domain;
        }
        /// <summary>
        /// Takes the first attribute sub-route, casts its first data token to an
        /// HttpActionDescriptor array and returns the first action's controller name with every
        /// "Controller" occurrence removed. Returns null when there is no sub-route or the token
        /// value is null.
        /// </summary>
        private String Get_Controller_Name(IHttpRouteData Route_Data)
        {
            IHttpRouteData Sub_Data = Route_Data.GetSubRoutes().FirstOrDefault();
            if (Sub_Data == null)
            {
                return null;
            }

            Object Value = Sub_Data.Route.DataTokens.First().Value;
            if (Value == null)
            {

                return null;
            }

            return ((HttpActionDescriptor[])Value).First().
                ControllerDescriptor.ControllerName.Replace("Controller", String.Empty);
        }

        /// <summary>
        /// Returns the named route value cast to T, or default(T) when the name is absent; a value
        /// of another type throws InvalidCastException.
        /// </summary>
        private T Get_Route_Variable<T>(IHttpRouteData Route_Data, String Name)
        {
            Object Value;
            if (Route_Data.Values.TryGetValue(Name, out Value))
            {
                return (T)Value;

            }

            return default(T);
        }

        /// <summary>
        /// Reads "apiVersion" from the first sub-route, or returns null when there is no sub-route.
        /// </summary>
        private String Get_Version(IHttpRouteData Route_Data)
        {
            IHttpRouteData Sub_Data = Route_Data.GetSubRoutes().FirstOrDefault();
            if (Sub_Data == null)
            {
                return null;
            }

            return this.Get_Route_Variable<String>(Sub_Data, "apiVersion");
        }

        private Dictionary<string, HttpControllerDescriptor> Initialize_Controller_Dictionary()
        {
            var controllerDescriptors =
                new Dictionary<String, HttpControllerDescriptor>(StringComparer.OrdinalIgnoreCase);

            // 构造函数中的_configuration可以直接使用
            var assembliesResolver = _configuration.Services.GetAssembliesResolver();

            foreach (Type t in _configuration.Services.GetHttpControllerTypeResolver().GetControllerTypes(assembliesResolver))
            {

                try
                {
                    string controllerSubName = getControllerSubName(t.Name);
                    string domain = getDomain(t.Namespace);

                    string key = string.Format(CultureInfo.InvariantCulture, "{0}.{1}", domain, controllerSubName);
                    // When two types produce the same key, such as equal class names under
                    // Ufida.T.X.UIP and Lanmeria.T.X.UIP, the first type enumerated is kept and
                    // later ones are ignored.
                    if (!controllerDescriptors.Keys.Contains(key))
                    {
                        // The descriptor's name is the full type name, such as "OrderController",
                        // not the stripped part used in the key.
                        controllerDescriptors[key] = new HttpControllerDescriptor(_configuration, t.Name, t);
                    }
                }
                catch (System.NullReferenceException nre)
                {
                    // A type whose namespace is null fails in getDomain; that type is skipped and
                    // the scan continues with the next type.
                    var data = nre.Data;
                }
            }

            return controllerDescriptors;
        }
    }
}
