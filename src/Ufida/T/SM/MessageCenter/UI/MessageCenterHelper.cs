using System;
using System.Web;

namespace Ufida.T.SM.MessageCenter.UI
{
    /// <summary>
    /// What the message center's pages share.
    /// </summary>
    public static class MessageCenterHelper
    {
        /// <summary>
        /// The current page is not kept by the browser or a proxy: it is built anew each time.
        /// </summary>
        public static void SetNoCachePage()
        {
            HttpResponse response = HttpContext.Current.Response;
            response.Cache.SetCacheability(HttpCacheability.NoCache);
            response.Cache.SetNoStore();
            response.Expires = -1;
        }
    }
}
