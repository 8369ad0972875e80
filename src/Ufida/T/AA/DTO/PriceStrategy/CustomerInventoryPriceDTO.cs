using System;

namespace Ufida.T.AA.DTO.PriceStrategy
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A customer inventory price record: ICustomerPriceStrategyService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class CustomerInventoryPriceDTO : DTO
    {
    }
}
