using System.Collections;
using Lanmeria.TP.EAP.Cloud.BP;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Ufida.T.Framework.Crypt
{
    /// <summary>
    /// The core service's answers and the signatures of the requests to it.
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// A core service answer, {"IsSuccess":…,"ErrorCode":…,"Result":…}: a Result object gives
        /// its members (HbResult) and its JSON, another Result its text.
        /// </summary>
        public static CSPResponseContent GetResponseContent(string text)
        {
            JObject answer = JObject.Parse(text);
            JToken result = answer["Result"];
            Hashtable members = result is JObject ? CSPResponseContent.Members((JObject)result) : new Hashtable();
            string resultText = result == null || result.Type == JTokenType.Null ? null
                : result.Type == JTokenType.String ? (string)result : result.ToString(Formatting.None);
            return new CSPResponseContent(resultText, members, answer.Value<bool?>("IsSuccess") ?? false, (string)answer["ErrorCode"]);
        }

        /// <summary>
        /// The signature of a request: the MD5 (hex) of its URL, its time stamp and the app's
        /// secret.
        /// </summary>
        public static string CreateSignature(string url, int timestamp)
        {
            return CloudAppUtility.GettMD5(url + timestamp + CSPConstant.AppSecret);
        }
    }
}
