using System;

namespace Ufida.T.PR.DTO
{
    /// <summary>
    /// The sale single cash back return DTO that IPriceStrategyService.GetPromotionPriceByBulk returns.
    /// </summary>
    [Serializable]
    public class SaleSingleCashBackReturnDTO
    {
    }
}
