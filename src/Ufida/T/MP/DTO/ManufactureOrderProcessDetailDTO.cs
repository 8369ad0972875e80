using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// 生产订单工序: a process row of the production order.
    /// </summary>
    [Serializable]
    public class ManufactureOrderProcessDetailDTO : DTO
    {
    }
}
