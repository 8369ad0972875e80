using System;

namespace Ufida.T.EAP.SystemObject
{
    /// <summary>
    /// A free item (自由项, e.g. freeitem0) and whether the account uses it.
    /// </summary>
    [Serializable]
    public class FreeItemInfo
    {
        public string Name { get; set; }

        public bool beUsed { get; set; }

        /// <summary>
        /// The longest value (name) the free item takes.
        /// </summary>
        public int MaxLength { get; set; }
    }
}
