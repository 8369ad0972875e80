using System;

namespace Ufida.T.EAP.Domains
{
    /// <summary>
    /// An item of a system enumeration.
    /// </summary>
    [Serializable]
    public class EnumItem
    {
        /// <summary>
        /// The item's stored value and its name.
        /// </summary>
        public string byvalue;

        public string byname;

        public string bycode;
    }
}
