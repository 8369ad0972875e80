using System;

namespace Ufida.T.AA.DTO.PriceStrategy
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// An out sourced vendor inventory price record: IOutSourcedVendorPriceStrategyService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class OutSourcedVendorInventoryPriceDTO : DTO
    {
    }
}
