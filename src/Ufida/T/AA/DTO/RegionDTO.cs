using System;

namespace Ufida.T.AA.DTO
{
    /// <summary>
    /// The region DTO that IDistrictService.GetRegionDTOByCode returns.
    /// </summary>
    [Serializable]
    public class RegionDTO
    {
    }
}
