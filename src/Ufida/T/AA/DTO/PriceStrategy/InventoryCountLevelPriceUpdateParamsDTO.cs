using System;

namespace Ufida.T.AA.DTO.PriceStrategy
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// An inventory count level price update params record: IInventoryCountLevelPriceUpdateParamsService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class InventoryCountLevelPriceUpdateParamsDTO : DTO
    {
    }
}
