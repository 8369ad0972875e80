using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The project class entity DTO that IBaseInfoService.QueryProjectClass takes.
    /// </summary>
    [Serializable]
    public class ProjectClassEntityDTO
    {
    }
}
