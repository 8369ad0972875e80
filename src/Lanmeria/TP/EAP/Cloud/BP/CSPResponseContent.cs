using System.Collections;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Lanmeria.TP.EAP.Cloud.BP
{
    /// <summary>
    /// The values of a cloud platform's answer, a JSON object ({"code":0,"accessToken":…}) whose
    /// members HbResult holds, or a JSON array that GetObject reads.
    /// </summary>
    public partial class CSPResponseContent
    {
        /// <summary>
        /// The answer's text as received.
        /// </summary>
        public string ReceivedContent
        {
            get { return _strResult; }
        }

        /// <summary>
        /// The member as text, null when the answer has none.
        /// </summary>
        public string GetStringValue(string key)
        {
            object value = _hbResult == null ? null : _hbResult[key];
            return value == null ? null : value.ToString();
        }

        /// <summary>
        /// The member as a number, -1 when the answer has none.
        /// </summary>
        public int GetIntValue(string key)
        {
            int value;
            return int.TryParse(GetStringValue(key), out value) ? value : -1;
        }

        public bool GetBoolValue(string key)
        {
            bool value;
            return bool.TryParse(GetStringValue(key), out value) && value;
        }

        /// <summary>
        /// The answer read as a T, default when it is empty.
        /// </summary>
        public T GetObject<T>()
        {
            return string.IsNullOrEmpty(_strResult) ? default(T) : JsonConvert.DeserializeObject<T>(_strResult);
        }

        public string ToJsonString()
        {
            return _strResult;
        }

        /// <summary>
        /// A cloud platform's answer: success when its code is 0 (an array counts as success).
        /// </summary>
        internal static CSPResponseContent FromCloudAnswer(string text)
        {
            JToken answer = string.IsNullOrWhiteSpace(text) ? null : JToken.Parse(text);
            if (!(answer is JObject))
            {
                return new CSPResponseContent(text, new Hashtable(), answer is JArray, answer is JArray ? "0" : "-1");
            }
            CSPResponseContent content = new CSPResponseContent(text, Members((JObject)answer), false, null);
            int code = content.GetIntValue("code");
            content._isSuccess = code == 0;
            content._errorCode = code.ToString();
            return content;
        }

        /// <summary>
        /// The members of a JSON object: values as they are, objects and arrays as their JSON.
        /// </summary>
        internal static Hashtable Members(JObject value)
        {
            Hashtable members = new Hashtable();
            foreach (JProperty property in value.Properties())
            {
                JValue plain = property.Value as JValue;
                members[property.Name] = plain != null ? plain.Value : property.Value.ToString(Formatting.None);
            }
            return members;
        }
    }
}
