using System;

namespace Ufida.T.CM.DTO
{
    /// <summary>
    /// A sale order placed through a clerk's share: IB2BRestService.AddShareSaleOrders records them.
    /// </summary>
    [Serializable]
    public class SyncClerkShareBySaleOrderEntity
    {
    }
}
