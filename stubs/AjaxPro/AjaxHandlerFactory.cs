// The AjaxPro replacement (stubs/AjaxPro): the handler of the ajaxpro/*.ashx addresses (registered
// in web.config). ajaxpro/core.ashx is the client core; ajaxpro/<Namespace.Type>,<Assembly>.ashx
// is the class's proxy script, and a request to it that names a method in the X-AjaxPro-Method
// header runs that [AjaxMethod], with the ASP.NET session the method asks for.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;

namespace AjaxPro
{
    public class AjaxHandlerFactory : IHttpHandlerFactory
    {
        internal const string MethodHeader = "X-AjaxPro-Method";

        public IHttpHandler GetHandler(HttpContext context, string requestType, string url, string pathTranslated)
        {
            string name = Path.GetFileNameWithoutExtension(context.Request.FilePath);
            if (name == Utility.CoreName)
            {
                return new AjaxScriptHandler(null);
            }
            Type type = FindType(name);
            MethodInfo[] methods = type == null ? new MethodInfo[0] : AjaxMethods(type);
            if (methods.Length == 0)
            {
                throw new HttpException(404, "No class with Ajax methods at " + context.Request.FilePath);
            }
            string methodName = context.Request.Headers[MethodHeader];
            if (methodName == null)
            {
                return new AjaxScriptHandler(type);
            }
            MethodInfo method = methods.FirstOrDefault(m => m.Name == methodName);
            HttpSessionStateRequirement session = method == null ? HttpSessionStateRequirement.None
                : method.GetCustomAttributes(typeof(AjaxMethodAttribute), true).Cast<AjaxMethodAttribute>().First().RequireSessionState;
            switch (session)
            {
                case HttpSessionStateRequirement.ReadWrite:
                    return new AjaxMethodHandler.WithSession(type, methodName, method);
                case HttpSessionStateRequirement.ReadOnly:
                    return new AjaxMethodHandler.WithReadOnlySession(type, methodName, method);
                default:
                    return new AjaxMethodHandler(type, methodName, method);
            }
        }

        public void ReleaseHandler(IHttpHandler handler)
        {
        }

        /// <summary>
        /// The public [AjaxMethod]s of the type, its own and inherited, static or not.
        /// </summary>
        internal static MethodInfo[] AjaxMethods(Type type)
        {
            return type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy)
                .Where(m => m.IsDefined(typeof(AjaxMethodAttribute), true)).ToArray();
        }

        /// <summary>
        /// The type a handler address names ("Namespace.Type,Assembly"), among the loaded
        /// assemblies (pages compiled by the site included) or the site's bin.
        /// </summary>
        private static Type FindType(string name)
        {
            int comma = name.LastIndexOf(',');
            if (comma < 0)
            {
                return null;
            }
            string typeName = name.Substring(0, comma);
            string assemblyName = name.Substring(comma + 1);
            Assembly assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == assemblyName);
            if (assembly == null)
            {
                try
                {
                    assembly = Assembly.Load(assemblyName);
                }
                catch (IOException)
                {
                    return null;
                }
            }
            return assembly.GetType(typeName);
        }
    }
}
