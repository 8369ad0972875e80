using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The marketing organ entity DTO that IBaseInfoService.QueryMarketingOrgan takes.
    /// </summary>
    [Serializable]
    public class MarketingOrganEntityDTO
    {
    }
}
