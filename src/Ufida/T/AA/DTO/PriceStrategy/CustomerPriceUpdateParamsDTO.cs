using System;

namespace Ufida.T.AA.DTO.PriceStrategy
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A customer price update params record: ICustomerInventoryPriceUpdateParamsService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class CustomerPriceUpdateParamsDTO : DTO
    {
    }
}
