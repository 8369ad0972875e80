using System;

namespace Ufida.T.AA.DTO.PriceStrategy
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// An inventory price record: IInventoryPriceStrategyService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class InventoryPriceDTO : DTO
    {
    }
}
