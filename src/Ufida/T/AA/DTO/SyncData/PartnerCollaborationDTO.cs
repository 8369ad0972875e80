using System;

namespace Ufida.T.AA.DTO.SyncData
{
    /// <summary>
    /// The partner collaboration DTO that IBaseInfoService.QueryPartnerCollaboration returns.
    /// </summary>
    [Serializable]
    public class PartnerCollaborationDTO
    {
    }
}
