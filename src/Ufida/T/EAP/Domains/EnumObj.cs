using System;
using System.Collections.Generic;

namespace Ufida.T.EAP.Domains
{
    /// <summary>
    /// A system enumeration: its name and its items.
    /// </summary>
    [Serializable]
    public class EnumObj
    {
        public string name;

        public IList<EnumItem> items = new List<EnumItem>();

        /// <summary>
        /// The enumeration's id (its items' EnumId).
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// The enumeration's name (e.g. "TaxRate"; a free item's enumeration is "Enum" + the free item's name).
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// The enumeration's title, as its edit page shows it.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// The enumeration's items, in order.
        /// </summary>
        public IList<EnumItem> Items
        {
            get { return items; }
        }
    }
}
