using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// 可供量管理方案: an available-quantity solution (IMRPAvailableOptionSolution).
    /// </summary>
    [Serializable]
    public class AvailableOptionSolutionDTO : DTO
    {
    }
}
