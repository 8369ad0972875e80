using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The inv location entity DTO that IBaseInfoService.QueryInvLocation takes.
    /// </summary>
    [Serializable]
    public class InvLocationEntityDTO
    {
    }
}
