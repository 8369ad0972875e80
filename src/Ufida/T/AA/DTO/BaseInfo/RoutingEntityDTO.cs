using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The routing entity DTO that IBaseInfoService.QueryRouting takes.
    /// </summary>
    [Serializable]
    public class RoutingEntityDTO
    {
    }
}
