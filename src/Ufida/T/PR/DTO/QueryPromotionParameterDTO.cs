using System;

namespace Ufida.T.PR.DTO
{
    /// <summary>
    /// The query promotion parameter DTO that IPriceStrategyService.GetPromotionPriceByBulk takes.
    /// </summary>
    [Serializable]
    public class QueryPromotionParameterDTO
    {
    }
}
