using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The warehouse entity DTO that IBaseInfoService.QueryWarehouse takes.
    /// </summary>
    [Serializable]
    public class WarehouseEntityDTO
    {
    }
}
