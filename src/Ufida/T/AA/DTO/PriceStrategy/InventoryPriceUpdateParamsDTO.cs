using System;

namespace Ufida.T.AA.DTO.PriceStrategy
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// An inventory price update params record: IInventoryPriceUpdateParamsService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class InventoryPriceUpdateParamsDTO : DTO
    {
    }
}
