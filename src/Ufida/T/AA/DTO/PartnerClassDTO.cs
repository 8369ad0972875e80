using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A partner class record: IPartnerClassService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class PartnerClassDTO : DTO
    {
    }
}
