using System;

namespace Ufida.T.AA.DTO.PriceStrategy
{
    /// <summary>
    /// The inventory price trace DTO that IPriceStrategyService.GetInventoryPriceTrace returns.
    /// </summary>
    [Serializable]
    public class InventoryPriceTraceDTO
    {
    }
}
