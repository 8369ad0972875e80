/*
 * Passes every request unchanged to the handler it wraps.
 */
using System.Net.Http;

namespace Lanmeria.TP.Web.Http
{
    public class TRoutHandle : DelegatingHandler
    {
        public TRoutHandle(HttpMessageHandler handler)
            : base(handler)
        {
        }

    }
}
