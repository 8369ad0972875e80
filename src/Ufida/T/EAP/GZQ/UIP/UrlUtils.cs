using System;
using System.Web;

namespace Ufida.T.EAP.GZQ.UIP
{
    public static class UrlUtils
    {
        /// <summary>
        /// The scheme, host and port of the current request; "" outside a request.
        /// </summary>
        public static string GetHostUrl()
        {
            return HttpContext.Current == null ? "" : HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority);
        }
    }
}
