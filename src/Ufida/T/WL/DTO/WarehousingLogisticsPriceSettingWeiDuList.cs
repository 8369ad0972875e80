using System;

namespace Ufida.T.WL.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// 仓储物流工价设置的维度列表: the dimensions a price may be set on.
    /// </summary>
    [Serializable]
    public class WarehousingLogisticsPriceSettingWeiDuList : DTO
    {
    }
}
