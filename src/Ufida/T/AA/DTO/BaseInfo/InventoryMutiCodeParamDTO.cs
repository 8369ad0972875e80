using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The inventory muti code param DTO that IBaseInfoService.QueryInvMutiCode takes.
    /// </summary>
    [Serializable]
    public class InventoryMutiCodeParamDTO
    {
    }
}
