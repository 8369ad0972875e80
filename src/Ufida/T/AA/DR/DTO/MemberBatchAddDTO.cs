using System;

namespace Ufida.T.AA.DR.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A batch of members to add at once: their common values and the code range they take.
    /// </summary>
    [Serializable]
    public class MemberBatchAddDTO : DTO
    {
    }
}
