using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The enum item param DTO that IBaseInfoService.CreateBrand takes.
    /// </summary>
    [Serializable]
    public class EnumItemParamDTO
    {
    }
}
