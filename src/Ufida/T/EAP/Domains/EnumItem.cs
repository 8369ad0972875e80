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

        /// <summary>
        /// The item's id, the value that tables referring to the enumeration store.
        /// </summary>
        public string Id { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The item's place in the enumeration's order.
        /// </summary>
        public int Position { get; set; }

        /// <summary>
        /// Whether the item is for general use (of a user-defined enumeration such as brands).
        /// </summary>
        public bool CustomUse { get; set; }
    }
}
