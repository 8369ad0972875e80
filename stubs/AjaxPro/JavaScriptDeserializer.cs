// The AjaxPro replacement (stubs/AjaxPro): reads JSON text into .NET values, or into the
// JavaScriptObject tree when that is the type asked for.
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AjaxPro
{
    public static class JavaScriptDeserializer
    {
        public static T DeserializeFromJson<T>(string json)
        {
            if (typeof(IJavaScriptObject).IsAssignableFrom(typeof(T)))
            {
                // Date-like strings stay strings, as the browser sent them.
                using (JsonTextReader reader = new JsonTextReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None })
                {
                    return (T)ToJavaScriptObject(JToken.ReadFrom(reader));
                }
            }
            return JsonConvert.DeserializeObject<T>(json);
        }

        private static IJavaScriptObject ToJavaScriptObject(JToken token)
        {
            switch (token.Type)
            {
                case JTokenType.Null:
                case JTokenType.Undefined:
                    return null;
                case JTokenType.Object:
                    JavaScriptObject o = new JavaScriptObject();
                    foreach (JProperty p in ((JObject)token).Properties())
                    {
                        o[p.Name] = ToJavaScriptObject(p.Value);
                    }
                    return o;
                case JTokenType.Array:
                    JavaScriptArray a = new JavaScriptArray();
                    a.AddRange(token.Select(ToJavaScriptObject));
                    return a;
                default:
                    return new JavaScriptLiteral(token.ToString(Formatting.None));
            }
        }

        private sealed class JavaScriptLiteral : IJavaScriptObject
        {
            private readonly string value;

            public JavaScriptLiteral(string value)
            {
                this.value = value;
            }

            public string Value
            {
                get { return value; }
            }
        }
    }
}
