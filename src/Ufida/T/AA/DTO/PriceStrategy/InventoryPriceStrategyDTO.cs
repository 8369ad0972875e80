using System;

namespace Ufida.T.AA.DTO.PriceStrategy
{
    /// <summary>
    /// The inventory price strategy DTO that IInventoryPriceStrategyService.Update takes.
    /// </summary>
    [Serializable]
    public class InventoryPriceStrategyDTO
    {
    }
}
