using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The work center entity DTO that IBaseInfoService.QueryWorkCenter takes.
    /// </summary>
    [Serializable]
    public class WorkCenterEntityDTO
    {
    }
}
