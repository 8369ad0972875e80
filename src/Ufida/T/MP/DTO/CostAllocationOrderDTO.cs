using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// 订单成本计算单: the order costing voucher (ICostAllocationOrder).
    /// </summary>
    [Serializable]
    public class CostAllocationOrderDTO : DTO
    {
    }
}
