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
        /// The enumeration's items, in order.
        /// </summary>
        public IList<EnumItem> Items
        {
            get { return items; }
        }
    }
}
