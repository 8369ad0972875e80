// The AjaxPro replacement (stubs/AjaxPro): reads JSON text into .NET values, or into the
// JavaScriptObject tree when that is the type asked for.
using System;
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

        public static object DeserializeFromJson(string json, Type type)
        {
            using (JsonTextReader reader = new JsonTextReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None })
            {
                return ToType(JToken.ReadFrom(reader), type);
            }
        }

        /// <summary>
        /// The value of a JSON token as the type asked for: the JavaScriptObject tree for those
        /// types; for object, a string, number or boolean as itself and an object or array as its
        /// JavaScriptObject tree.
        /// </summary>
        internal static object ToType(JToken token, Type type)
        {
            if (typeof(IJavaScriptObject).IsAssignableFrom(type))
            {
                return ToJavaScriptObject(token);
            }
            if (type == typeof(object))
            {
                JValue value = token as JValue;
                return value != null ? value.Value : ToJavaScriptObject(token);
            }
            return token.ToObject(type, JsonSerializer.Create(JavaScriptSerializer.Settings));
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
