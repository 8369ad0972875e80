using System;

namespace Ufida.T.AA.DTO.PriceStrategy
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A customer inventory price detail record: ICustomerInventoryPriceDetailService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class CustomerInventoryPriceDetailDTO : DTO
    {
    }
}
