// The AjaxPro replacement (stubs/AjaxPro): writes .NET values as the JSON text the browser reads.
using Newtonsoft.Json;

namespace AjaxPro
{
    public static class JavaScriptSerializer
    {
        /// <summary>
        /// Json.NET's settings for the values of the site: DataTables and DataSets as the
        /// browser's grids read them.
        /// </summary>
        internal static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            Converters = { new DataTableConverter() }
        };

        public static string Serialize(object o)
        {
            return JsonConvert.SerializeObject(o, Settings);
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
