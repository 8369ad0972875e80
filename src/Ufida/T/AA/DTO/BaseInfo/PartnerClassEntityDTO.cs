using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The partner class entity DTO that IBaseInfoService.QueryPartnerClass takes.
    /// </summary>
    [Serializable]
    public class PartnerClassEntityDTO
    {
    }
}
