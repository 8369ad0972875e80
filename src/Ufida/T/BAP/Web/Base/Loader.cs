using System;

namespace Ufida.T.BAP.Web.Base
{
    /// <summary>
    /// Creates the objects that pages name by type ("Namespace.Type" or "Namespace.Type,Assembly").
    /// </summary>
    public static class Loader
    {
        /// <summary>
        /// A new instance of the named type; null when no such type is found, or when it is not a
        /// T that can be created. A type named with its assembly is also looked for in the site's
        /// own assembly, which holds the project's parts.
        /// </summary>
        public static T LoadObjectByType<T>(string typeName) where T : class
        {
            if (string.IsNullOrWhiteSpace(typeName))
            {
                return null;
            }
            Type type = Type.GetType(typeName, false) ?? typeof(Loader).Assembly.GetType(typeName.Split(',')[0].Trim(), false);
            if (type == null || type.IsAbstract || !typeof(T).IsAssignableFrom(type))
            {
                return null;
            }
            return Activator.CreateInstance(type) as T;
        }

        /// <summary>
        /// Writes a page's toolbar buttons as the script array the client toolbar is created from.
        /// </summary>
        public class ToolbarItemConverter
        {
            public string Serialize(System.Collections.Generic.IList<ObjectInfo.ToolbarItemInfo> items)
            {
                return Newtonsoft.Json.JsonConvert.SerializeObject(items);
            }
        }
    }
}
