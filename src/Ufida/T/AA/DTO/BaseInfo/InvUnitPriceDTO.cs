using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The inv unit price DTO that IInventoryService.GetInventoryUnit returns.
    /// </summary>
    [Serializable]
    public class InvUnitPriceDTO
    {
    }
}
