using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The district entity DTO that IBaseInfoService.QueryDistrict takes.
    /// </summary>
    [Serializable]
    public class DistrictEntityDTO
    {
    }
}
