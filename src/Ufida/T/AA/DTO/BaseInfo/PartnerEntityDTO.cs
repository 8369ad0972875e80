using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The partner entity DTO that IBaseInfoService.QueryPartner takes.
    /// </summary>
    [Serializable]
    public class PartnerEntityDTO
    {
    }
}
