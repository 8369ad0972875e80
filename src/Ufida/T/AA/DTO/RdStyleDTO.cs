using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A rd style record: IRdStyleService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class RdStyleDTO : DTO
    {
    }
}
