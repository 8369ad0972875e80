using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// 销售预订单: the intended sale order voucher (IIntendSaleOrder).
    /// </summary>
    [Serializable]
    public class IntendSaleOrderDTO : DTO
    {
    }
}
