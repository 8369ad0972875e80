using System;

namespace Ufida.T.AA.DTO
{
    /// <summary>
    /// The inventory updates params DTO that IInventoryService.Updates takes.
    /// </summary>
    [Serializable]
    public class InventoryUpdatesParamsDTO
    {
    }
}
