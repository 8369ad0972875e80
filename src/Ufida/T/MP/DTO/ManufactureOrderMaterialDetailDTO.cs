using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// 生产订单材料清单: a material row of the production order.
    /// </summary>
    [Serializable]
    public class ManufactureOrderMaterialDetailDTO : DTO
    {
    }
}
