using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The inventory class entity DTO that IBaseInfoService.QueryInventoryClass takes.
    /// </summary>
    [Serializable]
    public class InventoryClassEntityDTO
    {
    }
}
