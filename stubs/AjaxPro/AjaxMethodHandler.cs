// The AjaxPro replacement (stubs/AjaxPro): runs a posted [AjaxMethod]. The body is a JSON object
// of the arguments by parameter name (a parameter left out takes its default); the answer is
// {"value":<result>} or, when the method is unknown, the body no JSON object or the call fails,
// {"error":{"Message":…,"Type":…}}.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.SessionState;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AjaxPro
{
    internal class AjaxMethodHandler : IHttpHandler
    {
        private readonly Type type;
        private readonly string methodName;
        private readonly MethodInfo method;

        public AjaxMethodHandler(Type type, string methodName, MethodInfo method)
        {
            this.type = type;
            this.methodName = methodName;
            this.method = method;
        }

        public bool IsReusable
        {
            get { return false; }
        }

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "application/json";
            string answer;
            try
            {
                answer = "{\"value\":" + JavaScriptSerializer.Serialize(Invoke(context)) + "}";
            }
            catch (Exception ex)
            {
                if (ex is TargetInvocationException && ex.InnerException != null)
                {
                    ex = ex.InnerException;
                }
                answer = "{\"error\":" + JsonConvert.SerializeObject(new { ex.Message, Type = ex.GetType().FullName }) + "}";
            }
            context.Response.Write(answer);
        }

        private object Invoke(HttpContext context)
        {
            if (method == null)
            {
                throw new MissingMethodException(type.FullName, methodName);
            }
            JObject args = new JObject();
            // A form post (an upload) carries files, not arguments: the method reads Request.Files.
            string body = context.Request.ContentType.StartsWith("multipart/form-data", StringComparison.OrdinalIgnoreCase)
                ? string.Empty : new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
            if (body.Trim().Length > 0)
            {
                using (JsonTextReader reader = new JsonTextReader(new StringReader(body)) { DateParseHandling = DateParseHandling.None })
                {
                    args = JObject.Load(reader);
                    if (reader.Read())
                    {
                        throw new JsonReaderException("Text after the arguments' JSON object.");
                    }
                }
            }
            object[] values = method.GetParameters().Select(p =>
            {
                JToken token;
                if (args.TryGetValue(p.Name, out token))
                {
                    return JavaScriptDeserializer.ToType(token, p.ParameterType);
                }
                return p.HasDefaultValue ? p.DefaultValue : (p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null);
            }).ToArray();
            return method.Invoke(method.IsStatic ? null : Activator.CreateInstance(type), values);
        }

        /// <summary>
        /// For a method that reads and writes the ASP.NET session.
        /// </summary>
        internal sealed class WithSession : AjaxMethodHandler, IRequiresSessionState
        {
            public WithSession(Type type, string methodName, MethodInfo method) : base(type, methodName, method)
            {
            }
        }

        /// <summary>
        /// For a method that reads the ASP.NET session.
        /// </summary>
        internal sealed class WithReadOnlySession : AjaxMethodHandler, IReadOnlySessionState
        {
            public WithReadOnlySession(Type type, string methodName, MethodInfo method) : base(type, methodName, method)
            {
            }
        }
    }
}
