using System;

namespace Ufida.T.SA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// One line of a sale order: IB2BStock.SaveInventoryOfNeedSyncEmptyWarehouseStock takes them.
    /// </summary>
    [Serializable]
    public class SaleOrderDetailDTO : DTO
    {
    }
}
