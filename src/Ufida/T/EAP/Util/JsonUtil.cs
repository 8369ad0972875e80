using Newtonsoft.Json;

namespace Ufida.T.EAP.Util
{
    /// <summary>
    /// Objects from JSON text.
    /// </summary>
    public sealed class JsonUtil
    {
        private JsonUtil()
        {
        }

        public static T toObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
