using System;

namespace Ufida.T.AA.DR.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A member type (card grade) archive.
    /// </summary>
    [Serializable]
    public class MemberTypeDTO : DTO
    {
    }
}
