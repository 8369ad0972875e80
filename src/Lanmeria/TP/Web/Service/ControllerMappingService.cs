using System;
using System.Collections.Generic;
using System.Web.Http.Dispatcher;
using Lanmeria.TP.Web.Http;
using Lanmeria.TP.Web.Interface;

namespace Lanmeria.TP.Web.Service
{
    /// <summary>
    /// The T Api controllers by their code: each controller deriving from TApiControllerBase that
    /// Web API finds in the loaded assemblies, under its name without the "Controller" suffix
    /// (PortalController is "Portal").
    /// </summary>
    public class ControllerMappingService : IControllerMapping
    {
        public IDictionary<string, Type> GetControllerMapping()
        {
            var mapping = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
            foreach (Type type in new DefaultHttpControllerTypeResolver().GetControllerTypes(new DefaultAssembliesResolver()))
            {
                if (typeof(TApiControllerBase).IsAssignableFrom(type))
                {
                    mapping.Add(type.Name.Substring(0, type.Name.Length - DefaultHttpControllerSelector.ControllerSuffix.Length), type);
                }
            }
            return mapping;
        }
    }
}
