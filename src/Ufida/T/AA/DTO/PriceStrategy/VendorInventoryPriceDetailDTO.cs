using System;

namespace Ufida.T.AA.DTO.PriceStrategy
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A vendor inventory price detail record: IVendorInventoryPriceDetailService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class VendorInventoryPriceDetailDTO : DTO
    {
    }
}
