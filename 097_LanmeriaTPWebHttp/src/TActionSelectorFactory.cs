/*
 * Hands out a single TActionSelector, created the first time GetActionSelector finds the static
 * field null and returned on every later call.
 */
using System.Net.Http.Headers;
using System.Web;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Routing;

namespace Lanmeria.TP.Web.Http
{
    public static class TActionSelectorFactory
    {
        private static TActionSelector selector;

        public static IHttpActionSelector GetActionSelector()
        {
            if (selector == null)
            {
                selector = new TActionSelector();
            }
            return selector;           
        }

    }
}
