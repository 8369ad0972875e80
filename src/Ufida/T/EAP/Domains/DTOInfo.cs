using System;

namespace Ufida.T.EAP.Domains
{
    /// <summary>
    /// A DTO class of the DTO dictionary: the fields that hold its records' code and name.
    /// </summary>
    [Serializable]
    public class DTOInfo
    {
        public string Name { get; set; }

        public string CodeField { get; set; }

        public string NameField { get; set; }

        /// <summary>
        /// The names of the DTO's properties.
        /// </summary>
        public System.Collections.Generic.List<string> PropertyNames { get; set; } = new System.Collections.Generic.List<string>();

        /// <summary>
        /// The DTO's property of the name (case ignored); null when it has none.
        /// </summary>
        public string FindPropertyByName(string name)
        {
            return PropertyNames.Find(p => string.Equals(p, name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
