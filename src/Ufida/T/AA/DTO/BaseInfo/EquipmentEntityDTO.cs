using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The equipment entity DTO that IBaseInfoService.QueryEquipment takes.
    /// </summary>
    [Serializable]
    public class EquipmentEntityDTO
    {
    }
}
