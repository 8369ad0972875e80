using System;

namespace Ufida.T.AA.DTO
{
    /// <summary>
    /// The free items available DTO that IInventoryService.GetFreeEnumAvail returns.
    /// </summary>
    [Serializable]
    public class FreeItemsAvailableDTO
    {
    }
}
