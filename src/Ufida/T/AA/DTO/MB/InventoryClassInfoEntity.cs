using System;

namespace Ufida.T.AA.DTO.MB
{
    /// <summary>
    /// The inventory class info entity that IMBAAInventory.GetInventoryClass returns.
    /// </summary>
    [Serializable]
    public class InventoryClassInfoEntity
    {
    }
}
