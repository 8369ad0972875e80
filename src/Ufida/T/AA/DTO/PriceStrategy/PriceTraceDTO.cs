using System;

namespace Ufida.T.AA.DTO.PriceStrategy
{
    /// <summary>
    /// The price trace DTO that IPriceStrategyService.GetSalePrice returns.
    /// </summary>
    [Serializable]
    public class PriceTraceDTO
    {
    }
}
