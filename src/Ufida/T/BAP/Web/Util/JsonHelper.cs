using System;

namespace Ufida.T.BAP.Web.Util
{
    /// <summary>
    /// Reads the JSON text the pages post, as the AjaxPro handler reads arguments.
    /// </summary>
    public static class JsonHelper
    {
        /// <summary>
        /// The JSON text as a value of the type.
        /// </summary>
        public static object AjaxProDeSerialize(string json, Type type)
        {
            return AjaxPro.JavaScriptDeserializer.DeserializeFromJson(json, type);
        }
    }
}
