using System;
using System.Reflection;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// The base of business model objects, whose fields (PK, ClientCacheId, …) are read by name.
    /// </summary>
    [Serializable]
    public class BaseBmf
    {
        /// <summary>
        /// The value of the named field or property, or null when the object has none.
        /// </summary>
        public object GetFieldValue(string name)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.IgnoreCase;
            FieldInfo field = GetType().GetField(name, flags);
            if (field != null)
            {
                return field.GetValue(this);
            }
            PropertyInfo property = GetType().GetProperty(name, flags);
            return property == null ? null : property.GetValue(this, null);
        }
    }
}
