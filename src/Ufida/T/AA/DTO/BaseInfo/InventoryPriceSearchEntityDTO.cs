using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The inventory price search entity DTO that IBaseInfoService.QueryInventoryPriceWithoutFormula takes.
    /// </summary>
    [Serializable]
    public class InventoryPriceSearchEntityDTO
    {
    }
}
