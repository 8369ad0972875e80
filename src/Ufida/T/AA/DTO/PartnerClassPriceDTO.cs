using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A partner class price record: IPartnerClassPriceService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class PartnerClassPriceDTO : DTO
    {
    }
}
