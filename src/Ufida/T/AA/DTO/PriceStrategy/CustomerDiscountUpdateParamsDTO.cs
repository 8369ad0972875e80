using System;

namespace Ufida.T.AA.DTO.PriceStrategy
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A customer discount update params record: ICustomerInventoryDiscountUpdateParamsService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class CustomerDiscountUpdateParamsDTO : DTO
    {
    }
}
