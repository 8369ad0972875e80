// The AjaxPro replacement (stubs/AjaxPro): serves the client core, or a class's proxy script: an
// object named by the class's [AjaxNamespace] (else its full name) with one function a method.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using Newtonsoft.Json;

namespace AjaxPro
{
    internal class AjaxScriptHandler : IHttpHandler
    {
        // Makes the object path of the namespace and puts a function for each method on it; the
        // functions need the core only once they are called.
        private const string Proxy =
            "(function (ns, url, methods) {\n" +
            "    var o = window, names = ns.split(\".\"), i, m;\n" +
            "    for (i = 0; i < names.length; i++) {\n" +
            "        o = o[names[i]] = o[names[i]] || {};\n" +
            "    }\n" +
            "    for (m in methods) {\n" +
            "        o[m] = (function (m, params) {\n" +
            "            return function () { return AjaxPro.invoke(url, m, params, arguments); };\n" +
            "        })(m, methods[m]);\n" +
            "    }\n" +
            "})";

        private readonly Type type;

        public AjaxScriptHandler(Type type)
        {
            this.type = type;
        }

        public bool IsReusable
        {
            get { return false; }
        }

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/javascript";
            if (type == null)
            {
                using (StreamReader core = new StreamReader(typeof(AjaxScriptHandler).Assembly.GetManifestResourceStream("AjaxPro.core.js")))
                {
                    context.Response.Write(core.ReadToEnd());
                }
                return;
            }
            AjaxNamespaceAttribute ns = (AjaxNamespaceAttribute)Attribute.GetCustomAttribute(type, typeof(AjaxNamespaceAttribute), true);
            string coreTag = "<script type=\"text/javascript\" src=\"" + Utility.ScriptUrl(Utility.CoreName) + "\"></script>";
            context.Response.Write("if (typeof AjaxPro == \"undefined\") {\n    document.write(" + JsonConvert.ToString(coreTag) + ");\n}\n");
            string methods = JsonConvert.SerializeObject(AjaxHandlerFactory.AjaxMethods(type)
                .GroupBy(m => m.Name)
                .ToDictionary(g => g.Key, g => g.First().GetParameters().Select(p => p.Name).ToArray()));
            context.Response.Write(Proxy + "(" + JsonConvert.ToString(ns != null ? ns.ClientNamespace : type.FullName) + ", "
                + JsonConvert.ToString(Utility.ScriptUrl(Utility.TypeName(type))) + ", " + methods + ");\n");
        }
    }
}
