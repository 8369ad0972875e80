using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The free item entity DTO that IBaseInfoService.QueryFreeItem takes.
    /// </summary>
    [Serializable]
    public class FreeItemEntityDTO
    {
    }
}
