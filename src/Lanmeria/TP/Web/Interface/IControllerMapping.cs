using System;
using System.Collections.Generic;

namespace Lanmeria.TP.Web.Interface
{
    /// <summary>
    /// The T Api controllers by their code: TControllerSelector chooses a request's controller by
    /// the route value "code" from this map, read once.
    /// </summary>
    public interface IControllerMapping
    {
        IDictionary<string, Type> GetControllerMapping();
    }
}
