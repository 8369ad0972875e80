using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// 生产订单产品清单: a product row of the production order.
    /// </summary>
    [Serializable]
    public class ManufactureOrderDetailDTO : DTO
    {
    }
}
