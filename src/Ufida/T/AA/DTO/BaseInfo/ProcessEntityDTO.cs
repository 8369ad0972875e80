using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The process entity DTO that IBaseInfoService.QueryProcess takes.
    /// </summary>
    [Serializable]
    public class ProcessEntityDTO
    {
    }
}
