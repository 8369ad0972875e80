using System;

namespace Ufida.T.AA.DTO.PriceStrategy
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// An out sourced vendor inventory price update params record: IOutSourcedVendorInventoryPriceUpdateParamsService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class OutSourcedVendorInventoryPriceUpdateParamsDTO : DTO
    {
    }
}
