using System.Web;

namespace Ufida.T.EAP.Core
{
    /// <summary>
    /// The configuration of the running site.
    /// </summary>
    public class ConfigurationMgr
    {
        /// <summary>
        /// The address of the site's root as the current request reaches it, without a trailing
        /// '/' (http://host:port/app); "" outside a request.
        /// </summary>
        public string BaseUrl
        {
            get
            {
                HttpContext context = HttpContext.Current;
                if (context == null)
                {
                    return "";
                }
                HttpRequest request = context.Request;
                return request.Url.GetLeftPart(System.UriPartial.Authority) + request.ApplicationPath.TrimEnd('/');
            }
        }
    }
}
