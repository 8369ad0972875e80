using System;

namespace Ufida.T.AA.DTO.PriceStrategy
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A customer inventory discount record: ICustomerInventoryDiscountService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class CustomerInventoryDiscountDTO : DTO
    {
    }
}
