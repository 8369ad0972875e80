using System;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Web.Http.Controllers;

namespace Lanmeria.TP.Web.Http
{
    /// <summary>
    /// An attribute that specifies the HTTP method supported by the action used for the enterprisy platform tapi.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public sealed class TApiMethodAttribute : Attribute, IActionHttpMethodProvider
    {
        private static readonly Collection<HttpMethod> _supportedMethods = new Collection<HttpMethod>
        {
            HttpMethod.Post,
            HttpMethod.Get,
        };

        Collection<HttpMethod> IActionHttpMethodProvider.HttpMethods
        {
            get { return _supportedMethods; }
        }
    }
}
