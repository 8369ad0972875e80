using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// 销售预订单详细表: a detail row of the intended sale order.
    /// </summary>
    [Serializable]
    public class IntendSaleOrderDetailDTO : DTO
    {
    }
}
