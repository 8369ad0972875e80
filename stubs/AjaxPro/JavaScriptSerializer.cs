// The AjaxPro replacement (stubs/AjaxPro): writes .NET values as the JSON text the browser reads.
using Newtonsoft.Json;

namespace AjaxPro
{
    public static class JavaScriptSerializer
    {
        public static string Serialize(object o)
        {
            return JsonConvert.SerializeObject(o);
        }

        /// <summary>
        /// Writes an object of the project's own classes as a JSON object of its public members.
        /// </summary>
        public static string SerializeCustomObject(object o)
        {
            return JsonConvert.SerializeObject(o);
        }
    }
}
