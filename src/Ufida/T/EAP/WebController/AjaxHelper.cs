using System.Web;
using System.Web.UI;

namespace Ufida.T.EAP.WebController
{
    /// <summary>
    /// The client side of the pages' AjaxPro calls.
    /// </summary>
    public static class AjaxHelper
    {
        // AjaxProxy(namespace, method, arguments..., callback): calls the method of the AjaxPro
        // class published under the namespace, waits for the answer and hands it to the callback.
        private const string Script =
            "function AjaxProxy(ns, method) {\n" +
            "    var args = Array.prototype.slice.call(arguments, 2), o = window, names = ns.split(\".\"), i;\n" +
            "    var callback = typeof args[args.length - 1] == \"function\" ? args.pop() : null;\n" +
            "    for (i = 0; i < names.length; i++) o = o[names[i]];\n" +
            "    var res = o[method].apply(o, args);\n" +
            "    if (callback != null) callback(res);\n" +
            "    return res;\n" +
            "}\n";

        /// <summary>
        /// Adds AjaxProxy to the page being served, through which its script calls the page's
        /// AjaxPro methods.
        /// </summary>
        public static void Register()
        {
            Page page = HttpContext.Current == null ? null : HttpContext.Current.Handler as Page;
            if (page != null)
            {
                page.ClientScript.RegisterClientScriptBlock(typeof(AjaxHelper), "AjaxProxy", Script, true);
            }
        }
    }
}
