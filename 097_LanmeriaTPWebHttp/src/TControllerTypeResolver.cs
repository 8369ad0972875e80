/*
 * Derives from Web API's default controller type resolver and passes GetControllerTypes straight
 * to the base, so controller types are found by the default rules in the given assemblies.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Compilation;
using System.Web.Http;
using System.Web.Http.Dispatcher;
using System.Web.Http.Routing;


namespace Lanmeria.TP.Web.Http
{
    public class TControllerTypeResolver : DefaultHttpControllerTypeResolver
    {
        public override ICollection<Type> GetControllerTypes(System.Web.Http.Dispatcher.IAssembliesResolver assembliesResolver)
        {
            return base.GetControllerTypes(assembliesResolver);
        }

    }

}
