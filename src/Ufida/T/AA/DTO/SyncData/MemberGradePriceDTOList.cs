using System;

namespace Ufida.T.AA.DTO.SyncData
{
    /// <summary>
    /// The member grade price DTO list that IBaseInfoService.UpdateMemberGradePriceCol takes.
    /// </summary>
    [Serializable]
    public class MemberGradePriceDTOList
    {
    }
}
