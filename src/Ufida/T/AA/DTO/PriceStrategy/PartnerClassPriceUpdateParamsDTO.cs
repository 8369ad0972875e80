using System;

namespace Ufida.T.AA.DTO.PriceStrategy
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A partner class price update params record: IPartnerClassPriceUpdateParamsService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class PartnerClassPriceUpdateParamsDTO : DTO
    {
    }
}
