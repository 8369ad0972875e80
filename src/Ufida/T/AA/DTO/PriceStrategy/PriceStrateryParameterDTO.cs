using System;

namespace Ufida.T.AA.DTO.PriceStrategy
{
    /// <summary>
    /// The price stratery parameter DTO that IPriceStrategyService.GetSalePriceCommonBatchNew takes.
    /// </summary>
    [Serializable]
    public class PriceStrateryParameterDTO
    {
    }
}
