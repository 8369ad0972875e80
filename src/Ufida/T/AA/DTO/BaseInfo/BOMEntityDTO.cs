using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The BOM entity DTO that IBaseInfoService.QueryPageBom takes.
    /// </summary>
    [Serializable]
    public class BOMEntityDTO
    {
    }
}
