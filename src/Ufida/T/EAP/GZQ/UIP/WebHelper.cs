using System;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace Ufida.T.EAP.GZQ.UIP
{
    /// <summary>
    /// Calls of the Ajax methods of other web applications, and their addresses.
    /// </summary>
    public static class WebHelper
    {
        /// <summary>
        /// The server's address: the configured address with port if there is one, else
        /// http://address:port.
        /// </summary>
        public static string RenderServerUri(string addressPort, string address, string port)
        {
            if (!string.IsNullOrEmpty(addressPort))
            {
                return addressPort;
            }
            return "http://" + address + (string.IsNullOrEmpty(port) ? "" : ":" + port);
        }

        /// <summary>
        /// Runs the Ajax method of the type in the web application at the path; nothing without a
        /// path.
        /// </summary>
        public static void InvokeWAS(string path, Type type, string method)
        {
            if (!string.IsNullOrEmpty(path))
            {
                InvokeRemote(path.TrimEnd('/') + "/ajaxpro/" + type.FullName + "," + type.Assembly.GetName().Name + ".ashx", method);
            }
        }

        /// <summary>
        /// Posts an Ajax method call (no arguments) to the handler address and returns its JSON
        /// result.
        /// </summary>
        public static object InvokeRemote(string url, string method)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                client.Headers["X-AjaxPro-Method"] = method.Substring(method.LastIndexOf('.') + 1);
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                return JsonConvert.DeserializeObject(client.UploadString(url, "{}"));
            }
        }
    }
}
