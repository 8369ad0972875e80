using System;

namespace Ufida.T.SM.Utility
{
    /// <summary>
    /// An entry of the system dictionary: a named value of a tenant and its label.
    /// </summary>
    [Serializable]
    public class SmDictionary : ISmDictionary
    {
        public string Name { get; set; }

        public string TenantId { get; set; }

        public string Value { get; set; }

        public string Label { get; set; }
    }
}
