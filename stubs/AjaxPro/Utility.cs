// The AjaxPro replacement (stubs/AjaxPro): publishes a class's [AjaxMethod]s to the page. The
// handler (AjaxHandlerFactory, registered in web.config under ajaxpro/*.ashx) serves the client
// core at ajaxpro/core.ashx and a class's proxy at ajaxpro/<Namespace.Type>,<Assembly>.ashx.
using System;
using System.Web;
using System.Web.UI;

namespace AjaxPro
{
    public static class Utility
    {
        internal const string HandlerPath = "ajaxpro/";
        internal const string CoreName = "core";

        /// <summary>
        /// Adds the client core and the proxy script of the type to the page being served.
        /// </summary>
        public static void RegisterTypeForAjax(Type type)
        {
            Page page = CurrentPage;
            if (page == null)
            {
                return;
            }
            page.ClientScript.RegisterClientScriptInclude(typeof(Utility), CoreName, ScriptUrl(CoreName));
            RegisterTypeForAjaxNonDefaultScript(type);
        }

        /// <summary>
        /// Adds the proxy script of the type alone (it fetches the core if the page has none).
        /// </summary>
        public static void RegisterTypeForAjaxNonDefaultScript(Type type)
        {
            Page page = CurrentPage;
            if (page == null)
            {
                return;
            }
            string name = TypeName(type);
            page.ClientScript.RegisterClientScriptInclude(typeof(Utility), name, ScriptUrl(name));
        }

        /// <summary>
        /// The address of the proxy script of T.
        /// </summary>
        public static string GetScriptsUrl<T>()
        {
            return ScriptUrl(TypeName(typeof(T)));
        }

        /// <summary>
        /// The name of a type in the handler's addresses: its full name, a comma, its assembly.
        /// </summary>
        internal static string TypeName(Type type)
        {
            return type.FullName + "," + type.Assembly.GetName().Name;
        }

        internal static string ScriptUrl(string name)
        {
            return (HttpRuntime.AppDomainAppVirtualPath ?? "").TrimEnd('/') + "/" + HandlerPath + name + ".ashx";
        }

        private static Page CurrentPage
        {
            get { return HttpContext.Current == null ? null : HttpContext.Current.Handler as Page; }
        }
    }
}
