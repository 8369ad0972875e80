using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// An unqualified reason record: IUnqualifiedReasonService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class UnqualifiedReasonDTO : DTO
    {
    }
}
