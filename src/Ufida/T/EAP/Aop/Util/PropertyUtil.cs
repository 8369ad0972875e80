using System;
using System.Collections.Generic;
using System.Reflection;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// A property bag that stands for the ref and out arguments of a call: its "type" is a
    /// dictionary of values, and properties are set on it by name.
    /// </summary>
    public static class PropertyUtil
    {
        public static Type createJsonType()
        {
            return typeof(Dictionary<string, object>);
        }

        /// <summary>
        /// Properties of a bag need no declaration; a value may be set under any name.
        /// </summary>
        public static void addProperty(string name, Type propertyType, Type bagType)
        {
        }

        /// <summary>
        /// Sets the value under the name on a bag, or the named property on another object.
        /// </summary>
        public static void SetPropertyValue(this object obj, string name, object value)
        {
            IDictionary<string, object> bag = obj as IDictionary<string, object>;
            if (bag != null)
            {
                bag[name] = value;
                return;
            }
            PropertyInfo property = obj.GetType().GetProperty(name);
            property.SetValue(obj, value, null);
        }
    }
}
