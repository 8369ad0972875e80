using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The inventory entity DTO that IBaseInfoService.QueryInventory takes.
    /// </summary>
    [Serializable]
    public class InventoryEntityDTO
    {
    }
}
