using System;

namespace Ufida.T.AA.DTO.PriceStrategy
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A store inventory price update params record: IStoreInventoryPriceUpdateParamsService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class StoreInventoryPriceUpdateParamsDTO : DTO
    {
    }
}
