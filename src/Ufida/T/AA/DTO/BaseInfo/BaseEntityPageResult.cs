using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The base entity page result that IBaseInfoService.QueryPageBom returns.
    /// </summary>
    [Serializable]
    public class BaseEntityPageResult
    {
    }
}
