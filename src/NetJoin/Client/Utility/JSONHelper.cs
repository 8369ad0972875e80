namespace NetJoin.Client.Utility
{
    using System.Collections;
    using System.Collections.Generic;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// JSON解析：对象解析为Dictionary&lt;string, object&gt;，数组解析为ArrayList
    /// </summary>
    public static class JSONHelper
    {
        public static object FromString(string json)
        {
            return string.IsNullOrWhiteSpace(json) ? null : ToObject(JToken.Parse(json));
        }

        private static object ToObject(JToken token)
        {
            if (token is JObject)
            {
                Dictionary<string, object> result = new Dictionary<string, object>();
                foreach (JProperty property in ((JObject)token).Properties())
                {
                    result[property.Name] = ToObject(property.Value);
                }
                return result;
            }
            if (token is JArray)
            {
                ArrayList result = new ArrayList();
                foreach (JToken item in (JArray)token)
                {
                    result.Add(ToObject(item));
                }
                return result;
            }
            return ((JValue)token).Value;
        }
    }
}
