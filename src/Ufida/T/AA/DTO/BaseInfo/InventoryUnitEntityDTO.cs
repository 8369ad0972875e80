using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The inventory unit entity DTO that IBaseInfoService.QueryInventoryUnit takes.
    /// </summary>
    [Serializable]
    public class InventoryUnitEntityDTO
    {
    }
}
