/*
 * Resolves Web API controllers from a table supplied by a service. The route value "code", not
 * "controller", is looked up ignoring case, and a value that is missing, empty or unknown yields a
 * 404. The table is built on first use by either interface method through a Lazy, so the service
 * is queried once per selector.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Dispatcher;
using System.Web.Http.Routing;
using Ufida.T.EAP.Aop;

namespace Lanmeria.TP.Web.Http
{
    public class TControllerSelector : System.Web.Http.Dispatcher.IHttpControllerSelector
    {
        private readonly Lazy<Dictionary<string, HttpControllerDescriptor>> _controller;
        private readonly HttpConfiguration _configuration;

        public TControllerSelector (HttpConfiguration httpConfiguration)
        {
            _configuration = httpConfiguration;
            // Lazy's default mode caches an exception thrown by InitializeControllerMapping, so a
            // failed build is rethrown on every later call.
            _controller = new Lazy<Dictionary<string, HttpControllerDescriptor>>(InitializeControllerMapping);
           
        }

        IDictionary<string, HttpControllerDescriptor> IHttpControllerSelector.GetControllerMapping()
        {
            return _controller.Value;
        }

        HttpControllerDescriptor IHttpControllerSelector.SelectController(HttpRequestMessage request)
        {

            var controllerName = default(object);
            var controllerDescriptor = default(HttpControllerDescriptor);

            var routeData = request.GetRouteData();


            if (routeData != null && routeData.Values.TryGetValue("code", out  controllerName)
                && !String.IsNullOrEmpty(controllerName as string) && _controller.Value.TryGetValue(controllerName as string, out controllerDescriptor)
                && controllerDescriptor != null)
            {
                return controllerDescriptor;
            }

            throw new HttpResponseException(System.Net.HttpStatusCode.NotFound);

        }


        private Dictionary<string, HttpControllerDescriptor> InitializeControllerMapping()
        {
            var map = new Dictionary<string, HttpControllerDescriptor>(StringComparer.OrdinalIgnoreCase);
            var controllerTypes = (ServiceFactory.getService() as Lanmeria.TP.Web.Interface.IControllerMapping).GetControllerMapping();   
                
            foreach (var entry in controllerTypes)
            {
                    // Each descriptor is named after the type's simple Name, not after the map
                    // key; two keys that differ only in case make Add throw, because the comparer
                    // ignores case.
                    map.Add(entry.Key,  new HttpControllerDescriptor(_configuration, entry.Value.Name, entry.Value));
            }

            return map;
        }



    }
}
