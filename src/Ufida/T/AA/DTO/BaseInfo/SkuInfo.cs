using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The sku info that IBaseInfoService.QuerySkuInfo takes.
    /// </summary>
    [Serializable]
    public class SkuInfo
    {
    }
}
