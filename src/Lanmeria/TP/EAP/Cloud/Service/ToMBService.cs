using System.Collections.Generic;
using System.Web;
using Ufida.T.CodeModel.Utility;
using Ufida.T.EAP.Linker;

namespace Lanmeria.TP.EAP.Cloud.Service
{
    /// <summary>
    /// The links and user data ToMBService hands to the enterprise app.
    /// </summary>
    public partial class ToMBService
    {
        /// <summary>
        /// The item's link as the enterprise app sends the user back to it: a link relative to the
        /// site gets the current request's scheme, host and application path.
        /// </summary>
        private string ChangeRedirect(string redirectUrl)
        {
            if (string.IsNullOrEmpty(redirectUrl) || redirectUrl.Contains("://") || HttpContext.Current == null)
            {
                return redirectUrl;
            }
            HttpRequest request = HttpContext.Current.Request;
            return request.Url.GetLeftPart(System.UriPartial.Authority) + VirtualPathUtility.ToAbsolute(redirectUrl.StartsWith("/") || redirectUrl.StartsWith("~") ? redirectUrl : "~/" + redirectUrl);
        }

        /// <summary>
        /// The T user (JSON) of the account and the current user.
        /// </summary>
        private string fillTuserJson(string unid)
        {
            return CommonUtility.JsonToString(new Dictionary<string, object> { { "unid", unid }, { "userId", ContextManager.Context.UserId } });
        }
    }
}
