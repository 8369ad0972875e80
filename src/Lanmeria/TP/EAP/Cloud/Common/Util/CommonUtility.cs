using Newtonsoft.Json.Linq;

namespace Lanmeria.TP.EAP.Cloud.Common.Util
{
    public static class CommonUtility
    {
        public static JObject ConvertStringToJObject(string json)
        {
            return JObject.Parse(json);
        }
    }
}
