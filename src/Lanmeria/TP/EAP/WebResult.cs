using Newtonsoft.Json.Linq;

namespace Lanmeria.TP.EAP
{
    /// <summary>
    /// The answer of a platform service: its JSON value, if it gave one.
    /// </summary>
    public class WebResult
    {
        private readonly JObject value;

        public WebResult(JObject value)
        {
            this.value = value;
        }

        /// <summary>
        /// The JSON value, null when the answer has none.
        /// </summary>
        public JsonValue getJsonValue()
        {
            return value == null ? null : new JsonValue(value);
        }

        public class JsonValue
        {
            private readonly JObject value;

            public JsonValue(JObject value)
            {
                this.value = value;
            }

            /// <summary>
            /// The member as text (an object or array as its JSON), null when there is none.
            /// </summary>
            public string getString(string name)
            {
                JToken token = value[name];
                return token == null || token.Type == JTokenType.Null ? null : token.ToString();
            }
        }
    }
}
