using System;

namespace Ufida.T.AA.DR.DTO
{
    /// <summary>
    /// The member DTO that IPartnerService.CreateFromMember takes.
    /// </summary>
    [Serializable]
    public class MemberDTO
    {
    }
}
