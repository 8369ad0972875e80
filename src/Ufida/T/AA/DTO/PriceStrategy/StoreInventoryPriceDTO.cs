using System;

namespace Ufida.T.AA.DTO.PriceStrategy
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A store inventory price record: IStoreInventoryPrice creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class StoreInventoryPriceDTO : DTO
    {
    }
}
