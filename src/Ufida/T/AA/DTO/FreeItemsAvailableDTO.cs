using System;

namespace Ufida.T.AA.DTO
{
    /// <summary>
    /// The free items available DTO that IInventoryService.GetFreeEnumAvail returns.
    /// </summary>
    [Serializable]
    public class FreeItemsAvailableDTO
    {
        /// <summary>
        /// The id of the free item's enum value.
        /// </summary>
        public string IdEnumitem { get; set; }

        /// <summary>
        /// The name of the enum value.
        /// </summary>
        public string Name { get; set; }
    }
}
