using Newtonsoft.Json;

namespace Ufida.T.EAP.Utils
{
    /// <summary>
    /// JSON text of the values the pages hand to the browser.
    /// </summary>
    public static class JsonHelper
    {
        public static string ToJson(object value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}
