using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The work center class entity DTO that IBaseInfoService.QueryWorkCenterClass takes.
    /// </summary>
    [Serializable]
    public class WorkCenterClassEntityDTO
    {
    }
}
