using System;

namespace Ufida.T.EAP.Domains
{
    /// <summary>
    /// The base data-transfer object that business DTOs are passed as (e.g. a voucher handed to the GL AI invoice service).
    /// </summary>
    [Serializable]
    public class DTO
    {
        public string Code { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The value of the named property as text, or null.
        /// </summary>
        public string GetString(string name)
        {
            System.Reflection.PropertyInfo property = GetType().GetProperty(name);
            object value = property == null ? null : property.GetValue(this, null);
            return value == null ? null : value.ToString();
        }
    }
}
