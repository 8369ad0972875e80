using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The brand entity DTO that IBaseInfoService.QueryBrand takes.
    /// </summary>
    [Serializable]
    public class BrandEntityDTO
    {
    }
}
