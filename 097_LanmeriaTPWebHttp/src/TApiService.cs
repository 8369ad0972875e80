/*
 * Builds a Web API services container that starts from the default services and swaps in this
 * library's controller selector and action selector. TServices creates the Lazy wrapper on its
 * first call only, so the container is built once. Later calls return that container whatever
 * configuration they pass.
 */
using System;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Dispatcher;
using System.Web.Http.Services;

namespace Lanmeria.TP.Web.Http
{
    public class TApiService : DefaultServices
    {
        public static ServicesContainer TServices(HttpConfiguration httpConfiguration)
        {
            if (_services == null)
            {
                _services = CreateService(httpConfiguration);
            }
            // Reading Value runs the factory lambda on first access and returns the same container
            // afterwards.
            return _services.Value;
        }

        private static Lazy<ServicesContainer> _services;

        private TApiService(HttpConfiguration configuration) : base(configuration)
        {
        }


        private static Lazy<ServicesContainer> CreateService(HttpConfiguration httpConfiguration)
        {
            return new Lazy<ServicesContainer>(() => {

                var services = new TApiService(httpConfiguration);


                // The controller selector comes from the factory, which stores the configuration
                // passed here before resolving its Lazy.
                services.Replace(typeof(IHttpControllerSelector), TControllerSelectorFactory.GetControllerSelector(httpConfiguration));
                services.Replace(typeof(IHttpActionSelector), TActionSelectorFactory.GetActionSelector());

                return services;
            });
        }
    }

}
