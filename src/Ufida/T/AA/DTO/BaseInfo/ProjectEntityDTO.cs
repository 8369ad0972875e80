using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The project entity DTO that IBaseInfoService.Query2Project takes.
    /// </summary>
    [Serializable]
    public class ProjectEntityDTO
    {
    }
}
