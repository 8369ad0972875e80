using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// An inv location record: IInvLocationService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class InvLocationDTO : DTO
    {
    }
}
