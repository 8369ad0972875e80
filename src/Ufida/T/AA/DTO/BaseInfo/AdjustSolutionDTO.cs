using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The adjust solution DTO that IBaseInfoService.QueryAdjustSolution takes.
    /// </summary>
    [Serializable]
    public class AdjustSolutionDTO
    {
    }
}
