using System;

namespace Ufida.T.AA.DTO.MB
{
    /// <summary>
    /// The inventory image entity that IMBAAInventory.GetImageEntities returns.
    /// </summary>
    [Serializable]
    public class InventoryImageEntity
    {
    }
}
