using System;

namespace Ufida.T.AA.DTO.PriceStrategy
{
    /// <summary>
    /// The customer inventory discount and base price DTO that ICustomerInventoryDiscountService.GetDiscountPriceByPartnerID returns.
    /// </summary>
    [Serializable]
    public class CustomerInventoryDiscountAndBasePriceDTO
    {
    }
}
