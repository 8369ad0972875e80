using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The inventory price entity DTO that IBaseInfoService.QueryInventoryPrice takes.
    /// </summary>
    [Serializable]
    public class InventoryPriceEntityDTO
    {
    }
}
