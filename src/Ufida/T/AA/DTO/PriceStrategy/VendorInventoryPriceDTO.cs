using System;

namespace Ufida.T.AA.DTO.PriceStrategy
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A vendor inventory price record: IVendorPriceStrategyService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class VendorInventoryPriceDTO : DTO
    {
    }
}
