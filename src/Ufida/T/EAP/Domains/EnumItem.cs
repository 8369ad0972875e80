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

        /// <summary>
        /// The id of the item within its enumeration's list.
        /// </summary>
        public string EnumId { get; set; }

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

        /// <summary>
        /// 1 for an item the account added to the enumeration.
        /// </summary>
        public int IsExtend { get; set; }

        /// <summary>
        /// 1 for an item deleted (注销删除).
        /// </summary>
        public int IsDelete { get; set; }
    }
}
